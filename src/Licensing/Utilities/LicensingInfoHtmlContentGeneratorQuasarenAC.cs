/*
 * Fills in the license table for one component type: a header of sixteen cells, one row per
 * component in the same column order, and a totals row computed through LicensesSummary. The base
 * generator inserts these fragments and then resolves their style placeholders such as
 * __paddingBottom__ and __font__.
 */
using System.Net;
using Licensing.Shared.Data;
using Licensing.Utilities.Interfaces;

namespace Licensing.Utilities
{
    /// <summary>
    /// Binds the base generator to LicenseComponentInfo components.
    /// </summary>
    public class LicensingInfoHtmlContentGeneratorQuasarenAC : LicensingInfoHtmlContentGeneratorBase<LicenseComponentInfo>
    {
        public LicensingInfoHtmlContentGeneratorQuasarenAC(ITranslator translator) : base(translator)
        {
        }

        /// <summary>
        /// The column order here must match the cells emitted by GetLicensesRows, cell for cell.
        /// </summary>
        protected internal override string SpecificLicenseBodyPart(IEnumerable<LicenseComponentInfo> licenses)
        {
            return $@"<td style=""__paddingBottom__;"">{_translator["Key"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["OperatorStations"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["LicensePoints"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["LPR"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["LprVehicles"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["WorkTime"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["TNAUsers"]}</td>
                    <td style=""__paddingBottom__;"">{_translator["Multiservers"]}</td>  
                    <td style=""__paddingBottom__;"">{_translator["HasApiAccess"]}</td>  
                    <td style=""__paddingBottom__;"">{_translator["QuasarenVssOpen"]}</td> 
                    <td style=""__paddingBottom__;"">{_translator["HidOP"]}</td> 
                    <td style=""__paddingBottom__;"">{_translator["KaDeOP"]}</td> 
                    <td style=""__paddingBottom__;"">{_translator["LprOP"]}</td> 
                    <td style=""__paddingBottom__;"">{_translator["WebClients"]}</td> 

                    <td style=""__paddingBottom__;"">{_translator["ValidUntil"]}</td>    
                    <td style=""__paddingBottom__;"">{_translator["Trial"]}</td>";
        }

        /// <summary>
        /// Every component gets a row, active or not, whereas the summary row counts only active
        /// ones; zero counts and false flags render as empty cells.
        /// </summary>
        protected internal override string GetLicensesRows(IEnumerable<LicenseComponentInfo> licenses)
        {
            // string.Concat joins the rows with no separator, and an empty sequence leaves only
            // the header and summary. Only Key is HTML-encoded. A component with an expiration
            // date shows that date as formatted by interpolation; one without shows the translated
            // Forever. Trial reads Yes only when the component both expires and IsFree, so a free
            // component with no date shows No.
            return string.Concat(licenses.Select(x => $@"
                    <tr style=""__font__;"">
                        <td style=""__paddingBottom__;"">{WebUtility.HtmlEncode($"{x.Key}")}</td>
                        <td style=""__paddingBottom__;"">{(x.OperatorStations > 0 ? x.OperatorStations.ToString() : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.Points > 0 ? x.Points.ToString() : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.IsLprOn ? _translator["Yes"] : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.LprVehicles > 0 ? x.LprVehicles.ToString() : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.IsTnaOn ? _translator["Yes"] : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.TnaUsers > 0 ? x.TnaUsers.ToString() : string.Empty)}</td>
                        <td style=""__paddingBottom__;"">{(x.IsMultiserverOn ? _translator["Yes"] : string.Empty)}</td>   
                        <td style=""__paddingBottom__;"">{(x.HasApiAccess ? _translator["Yes"] : string.Empty)}</td> 
                        <td style=""__paddingBottom__;"">{(x.IsQuasarenVssOpen ? _translator["Yes"] : string.Empty)}</td> 

                        <td style=""__paddingBottom__;"">{(x.IsHidOpen ? _translator["Yes"] : string.Empty)}</td> 
                        <td style=""__paddingBottom__;"">{(x.IsKaDeOpen ? _translator["Yes"] : string.Empty)}</td> 
                        <td style=""__paddingBottom__;"">{(x.IsLprOpen ? _translator["Yes"] : string.Empty)}</td> 
                        <td style=""__paddingBottom__;"">{(x.WebClients > 0 ? x.WebClients.ToString() : string.Empty)}</td> 

                        <td style=""__paddingBottom__;"">{(x.ExpirationDate.HasValue ? x.ExpirationDate : _translator["Forever"])}</td> 
                        <td style=""__paddingBottom__;"">{(x.ExpirationDate.HasValue && x.IsFree ? _translator["Yes"] : _translator["No"])}</td> 
                    </tr> 
                "));
        }

        /// <summary>
        /// Totals come from LicensesSummary, so only active components count and the operator
        /// stations total carries its extra one: with no active components the row shows 1, zero
        /// counts and a translated No for each flag.
        /// </summary>
        protected internal override string GetLicensesSummary(IEnumerable<LicenseComponentInfo> licenses)
        {
            var licensesSummary = new LicensesSummary(licenses);
            // Unlike the component rows, each flag here shows a translated Yes or No rather than a
            // blank, and the final empty cell leaves the validity column blank.
            return $@"
                    <tr style=""__fontItalic__;"">
                        <td style=""__paddingTop__;__borderTop__;"">{_translator["LicenseSummary"]}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{licensesSummary.OperatorStations}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{licensesSummary.Points}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.IsLprSystemOn ? "Yes" : "No"]}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{licensesSummary.LprVehicles}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.IsTnaSystemOn ? "Yes" : "No"]}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{licensesSummary.TnaUsers}</td>
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.IsMultiserverOn ? "Yes" : "No"]}</td> 
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.HasApiAccess ? "Yes" : "No"]}</td> 
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.IsQuasarenVssOpen ? "Yes" : "No"]}</td> 

                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.IsHidOpen ? "Yes" : "No"]}</td> 
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.IsKaDeOpen ? "Yes" : "No"]}</td> 
                        <td style=""__paddingTop__;__borderTop__;"">{_translator[licensesSummary.IsLprOpen ? "Yes" : "No"]}</td> 
                        <td style=""__paddingTop__;__borderTop__;"">{licensesSummary.WebClients}</td> 
                        <td style=""__paddingTop__;__borderTop__;""></td> 
                    </tr> 
                ";
        }
    }
}
