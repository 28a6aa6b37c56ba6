/*
 * Renders licensing info as one HTML body string. It builds a template with translated labels and
 * __Name__ placeholders, then replaces those placeholders with HTML-encoded installer and object
 * user data. Subclasses supply the license table's header cells, one row per component and a
 * summary row; Generate splices these in and only then swaps style placeholders for inline CSS, so
 * subclass markup may use those placeholders too. Generate stores the hardware id in a field that
 * GetBody reads, which ties the two calls together. An unregistered license yields just a
 * translated heading.
 */
using System.Net;
using System.Text;
using Licensing.Shared.Data;
using Licensing.Utilities.Interfaces;

namespace Licensing.Utilities
{
    /// <summary>
    /// T is the license component type; each subclass fixes it and implements the three abstract
    /// fragment methods.
    /// </summary>
    public abstract class LicensingInfoHtmlContentGeneratorBase<T>
    {
        protected readonly ITranslator _translator;
        /// <summary>
        /// Overwritten at the start of every Generate call and read only by GetBody; an empty value
        /// means no hardware id heading is emitted.
        /// </summary>
        protected string _hardwareId = "";

        protected internal LicensingInfoHtmlContentGeneratorBase(ITranslator translator)
        {
            _translator = translator;
        }

        /// <summary>
        /// The method contains no await, so it runs to completion synchronously and returns an
        /// already finished task; hardwareId defaults to empty, which leaves out its heading.
        /// </summary>
        public async Task<string> Generate(ILicensingInfoCommon<T> licensingInfo, string hardwareId = "")
        {
            // Must be assigned before GetBody is called below, because GetBody reads the field
            // rather than a parameter.
            _hardwareId = hardwareId;
            if (licensingInfo.IsRegistered)
            {
                InstallerData installerData = licensingInfo.InstallerData;
                ObjectUserData objectUserData = licensingInfo.ObjectUserData;

                // GetBody returns the template with labels already interpolated. Each Replace
                // below substitutes every occurrence of its placeholder and does nothing when the
                // placeholder is absent, so the placeholder names here must match the template
                // exactly.
                var body = new StringBuilder(GetBody(licensingInfo.LicenseComponents));
                // Country, and later object type, are enum values whose names serve as translator
                // keys; the translated text goes in without HTML encoding.
                body.Replace("__InstallerCountry__", _translator[installerData.Country.ToString()]);
                body.Replace("__ObjectUserCountry__", _translator[objectUserData.Country.ToString()]);

                // Free-text fields are HTML-encoded so that characters such as < or & in user data
                // render as text instead of markup.
                body.Replace("__InstallerAddres__", HtmlEncode(installerData.Address));
                body.Replace("__ObjectUserAddres__", HtmlEncode(objectUserData.Address));

                body.Replace("__InstallerCity__", HtmlEncode(installerData.City));
                body.Replace("__ObjectUserCity__", HtmlEncode(objectUserData.City));
                body.Replace("__InstallerZipCode__", HtmlEncode(installerData.ZipCode));
                body.Replace("__ObjectUserZipCode__", HtmlEncode(objectUserData.ZipCode));
                body.Replace("__InstallerCompanyName__", HtmlEncode(installerData.CompanyName));
                body.Replace("__ObjectUserCompanyName__", HtmlEncode(objectUserData.CompanyName));

                // Each party is tested on its own, so one column may show the Nip and Regon rows
                // while the other shows the general tax label.
                var hasInstallerNipAndRegon = (int)installerData.Country == 139; // is Polish
                var hasObjectUserNipAndRegon = (int)objectUserData.Country == 139; // is Polish

                body.Replace("__InstallerNipField__", hasInstallerNipAndRegon ? _translator["Nip"] : _translator["TaxRegistrationNumber"]);
                body.Replace("__ObjectUserNipField__", hasObjectUserNipAndRegon ? _translator["Nip"] : _translator["TaxRegistrationNumber"]);
                body.Replace("__InstallerNip__", HtmlEncode(installerData.Nip));
                body.Replace("__ObjectUserNip__", HtmlEncode(objectUserData.Nip));

                // Outside that country both the Regon label and the Regon value become empty,
                // which leaves a blank row rather than removing it.
                body.Replace("__InstallerRegonField__", hasInstallerNipAndRegon ? _translator["Regon"] : string.Empty);
                body.Replace("__ObjectUserRegonField__", hasObjectUserNipAndRegon ? _translator["Regon"] : string.Empty);
                body.Replace("__InstallerRegon__", hasInstallerNipAndRegon ? HtmlEncode(installerData.Regon) : string.Empty);
                body.Replace("__ObjectUserRegon__", hasObjectUserNipAndRegon ? HtmlEncode(objectUserData.Regon) : string.Empty);

                body.Replace("__InstallerFullName__", HtmlEncode(installerData.FullName));
                body.Replace("__ObjectUserFullName__", HtmlEncode(objectUserData.FullName));

                body.Replace("__InstallerEmail__", HtmlEncode(installerData.Email));
                body.Replace("__ObjectUserEmail__", HtmlEncode(objectUserData.Email));

                body.Replace("__InstallerPhoneNumber__", HtmlEncode(installerData.PhoneNumber));
                body.Replace("__ObjectUserPhoneNumber__", HtmlEncode(objectUserData.PhoneNumber));

                body.Replace("__ObjectType__", _translator[objectUserData.ObjectType.ToString()]);

                // Rows and summary go in before the style placeholders are replaced, because the
                // subclass fragments contain tokens such as __paddingBottom__ that would otherwise
                // stay literal in the output.
                body.Replace("__licensesRows__", GetLicensesRows(licensingInfo.LicenseComponents));
                body.Replace("__licensesSummary__", GetLicensesSummary(licensingInfo.LicenseComponents));

                // Style tokens are resolved last and across the whole document, covering the
                // template, the hardware id heading, the header cells, the rows and the summary
                // alike.
                body.Replace("__paddingBottom__", "padding-bottom: 5px");
                body.Replace("__paddingTop__", "padding-top: 10px");
                body.Replace("__bigPaddingBottom__", "padding-bottom: 15px");
                body.Replace("__font__", "font: 12px Arial");
                body.Replace("__fontItalic__", "font: italic 12px Arial");
                body.Replace("__fontBold__", "font: bold 12px Arial");
                body.Replace("__fontBig__", "font: bold 20px Arial");
                body.Replace("__borderTop__", "border-top: 1px solid gray");

                return body.ToString();
            }
            else
                return "<h1>" + _translator["Unregistered"] + "</h1>";
        }

        private static string HtmlEncode(string value) => WebUtility.HtmlEncode(value);

        /// <summary>
        /// Returns the header cells placed inside the bold first row of the license table; it is
        /// called while GetBody builds the template, and its text is inserted without encoding.
        /// </summary>
        protected internal abstract string SpecificLicenseBodyPart(IEnumerable<T> licenses);

        /// <summary>
        /// Returns complete tr elements, one per component, spliced in raw at __licensesRows__.
        /// </summary>
        protected internal abstract string GetLicensesRows(IEnumerable<T> licenses);

        /// <summary>
        /// Returns the totals row, spliced in raw at __licensesSummary__ directly after the
        /// component rows.
        /// </summary>
        protected internal abstract string GetLicensesSummary(IEnumerable<T> licenses);

        /// <summary>
        /// Translated labels are interpolated straight into the markup here, while all data values
        /// are left as placeholders for Generate to fill and encode.
        /// </summary>
        private string GetBody(IEnumerable<T> licenses)
        {
            string hardwareIdRow = "";

            // The id is encoded here, but its __fontBig__ token is only resolved later in
            // Generate.
            if (!string.IsNullOrEmpty(_hardwareId))
                hardwareIdRow = "<h3 style=\"__fontBig__;\">" + _translator["HardwareId"] + " " + HtmlEncode(_hardwareId) + "</h3>";

            // Verbatim interpolated string: doubled quotes become single quotes, and each data row
            // holds four cells, label and value for the installer and then for the object user.
            return $@"
        <body style=""background-color: #eeeeee; margin: 0px; padding: 20px; height: 100%;"">
            <table style=""width: 100%;"">
                <tr style=""__fontBig__;"">
                    <th style=""__paddingBottom__;"">{_translator["InstallerData"]}</th>
                    <th style=""__paddingBottom__;""></th>
                    <th style=""__paddingBottom__;"">{_translator["UserDataObject"]}</th>
                    <th style=""__paddingBottom__;""></th>
                </tr>
                <tr>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["Country"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__InstallerCountry__</td>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["Country"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__ObjectUserCountry__</td>
                </tr>
                <tr>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["Address"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__InstallerAddres__</td>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["Address"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__ObjectUserAddres__</td>
                </tr>
                <tr>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["City"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__InstallerCity__</td>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["City"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__ObjectUserCity__</td>
                </tr>
                <tr>
                    <td style=""__bigPaddingBottom__;__fontBold__;"">{_translator["ZipCode"]}</td>
                    <td style=""__bigPaddingBottom__;__font__;"">__InstallerZipCode__</td>
                    <td style=""__bigPaddingBottom__;__fontBold__;"">{_translator["ZipCode"]}</td>
                    <td style=""__bigPaddingBottom__;__font__;"">__ObjectUserZipCode__</td>                   
                </tr>               
                <tr>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["CompanyName"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__InstallerCompanyName__</td>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["CompanyName"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__ObjectUserCompanyName__</td>
                </tr>
                <tr>
                    <td style=""__paddingBottom__;__fontBold__;"">__InstallerNipField__</td>
                    <td style=""__paddingBottom__;__font__;"">__InstallerNip__</td>
                    <td style=""__paddingBottom__;__fontBold__;"">__ObjectUserNipField__</td>
                    <td style=""__paddingBottom__;__font__;"">__ObjectUserNip__</td>                   
                </tr>
                <tr>
                    <td style=""__bigPaddingBottom__;__fontBold__;"">__InstallerRegonField__</td>
                    <td style=""__bigPaddingBottom__;__font__;"">__InstallerRegon__</td>
                    <td style=""__bigPaddingBottom__;__fontBold__;"">__ObjectUserRegonField__</td>
                    <td style=""__bigPaddingBottom__;__font__;"">__ObjectUserRegon__</td> 
                </tr>               
                <tr>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["FullName"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__InstallerFullName__</td>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["FullName"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__ObjectUserFullName__</td>                    
                </tr>
                <tr>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["Email"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__InstallerEmail__</td>
                    <td style=""__paddingBottom__;__fontBold__;"">{_translator["Email"]}</td>
                    <td style=""__paddingBottom__;__font__;"">__ObjectUserEmail__</td>                   
                </tr>
                <tr>
                    <td style=""__bigPaddingBottom__;__fontBold__;"">{_translator["PhoneNumber"]}</td>
                    <td style=""__bigPaddingBottom__;__font__;"">__InstallerPhoneNumber__</td>
                    <td style=""__bigPaddingBottom__;__fontBold__;"">{_translator["PhoneNumber"]}</td>
                    <td style=""__bigPaddingBottom__;__font__;"">__ObjectUserPhoneNumber__</td>                    
                </tr>
                <tr>
                    <td></td>
                    <td></td>
                    <td style=""__fontBold__;"">{_translator["TypeOfFacility"]}</td>
                    <td style=""__font__;"">__ObjectType__</td>
                </tr>
            </table>
            <hr style=""__borderTop__; border-left: none;"">
{hardwareIdRow}
            <h3 style=""__fontBig__;"">{_translator["Licensing"]}</h3>
            <table style=""width: 100%;"">                
                <tr style=""__fontBold__;"">{SpecificLicenseBodyPart(licenses)}
                </tr>
                __licensesRows__
                __licensesSummary__
            </table>
        </body>
            ";
        }
    }
}
