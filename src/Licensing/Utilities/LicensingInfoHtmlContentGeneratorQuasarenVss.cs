using System.Net;
using Licensing.Shared.Data;
using Licensing.Utilities.Interfaces;

namespace Licensing.Utilities
{
    /// <summary>
    /// Generator for the VMS licence components; header, row and summary cells must stay in the same
    /// column order.
    /// </summary>
    public class LicensingInfoHtmlContentGeneratorQuasarenVss : LicensingInfoHtmlContentGeneratorBase<ILicenseComponentInfoVss>
    {
        public LicensingInfoHtmlContentGeneratorQuasarenVss(ITranslator translator) : base(translator)
        {
        }

        protected internal override string SpecificLicenseBodyPart(IEnumerable<ILicenseComponentInfoVss> licenses)
        {
            return $@"<td style=""__paddingBottom__;"">{_translator["Key"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["LicensePoints"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["CalsavexOpen"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["CalsavexOpenClient"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["CalsavexOpenServer"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["WebClients"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["ValidUntil"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["Trial"]}</td>";
        }

        protected internal override string GetLicensesRows(IEnumerable<ILicenseComponentInfoVss> licenses)
        {
            return string.Concat(licenses.Select(x => $@"
                    <tr style=""__font__;"">
                        <td style=""__paddingBottom__;"">{WebUtility.HtmlEncode($"{x.Key}")}</td>
                        <td style=""__paddingBottom__;"">{(x.Points > 0 ? x.Points.ToString() : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.CalsavexOpen ? _translator["Yes"] : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.CalsavexOpenClient ? _translator["Yes"] : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.CalsavexOpenServer ? _translator["Yes"] : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.WebAppClients > 0 ? x.WebAppClients.ToString() : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.ExpirationDate.HasValue ? x.ExpirationDate : _translator["Forever"])}</td>
                        <td style=""__paddingBottom__;"">{(x.ExpirationDate.HasValue && x.IsFree ? _translator["Yes"] : _translator["No"])}</td>
                    </tr>
                "));
        }

        protected internal override string GetLicensesSummary(IEnumerable<ILicenseComponentInfoVss> licenses)
        {
            // Totals count only active components, as in the other generator.
            var licensesSummary = new LicensesSummaryVss(licenses);
            return $@"
                    <tr style=""__fontItalic__;"">
                        <td style=""__paddingTop__;__borderTop__;"">{_translator["LicenseSummary"]}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{licensesSummary.Points}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.CalsavexOpen ? "Yes" : "No"]}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.CalsavexOpenClient ? "Yes" : "No"]}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.CalsavexOpenServer ? "Yes" : "No"]}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{licensesSummary.WebAppClients}</td>
                        <td style=""__paddingTop__;__borderTop__;""></td>
                        <td style=""__paddingTop__;__borderTop__;""></td>
                    </tr>
                ";
        }
    }
}
