/*
 * Checks that the file picked in an open-file dialog holds spatial reference XML before the dialog
 * accepts it. The file is loaded as XML, its markup is parsed into an SRS item, and the dialog
 * stays open with a message if loading throws, parsing fails or no named spatial reference comes
 * out.
 */
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GDBManager
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using RalteTec.GDBManager.Plugin.Properties;

    internal partial class GDBCatalog : XtraUserControl
    {
        private void ofDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With a null resolver, external DTDs and entities are not fetched while loading.
                xmlDoc.XmlResolver = null;
                // A sender that is not an OpenFileDialog makes this throw, which the catch turns
                // into the open-failed message.
                xmlDoc.Load((sender as OpenFileDialog).FileName);
                string strSRSXML = xmlDoc.InnerXml;
                RalteTec.GeoMap.SRSItem srsItem = new RalteTec.GeoMap.SRSItem();
                // If FromXML returns false, a message is shown and the dialog stays open.
                if (srsItem.FromXML(strSRSXML))
                {
                    SRefData srefData = srsItem.GetSRS();
                    // A successful parse is still rejected when it yields no SRS or one with an
                    // empty name.
                    if (srefData == null || string.IsNullOrEmpty(srefData.SRSName))
                    {
                        RalteTec.PlugUtility.XMessageBox.Information(Resources.String_NotSRefXml);
                        e.Cancel = true;
                    }
                }
                else
                {
                    RalteTec.PlugUtility.XMessageBox.Information(Resources.String_NotSRefXml);
                    e.Cancel = true;
                }
            }
            catch
            {
                // Any exception lands here, such as malformed XML or an unreadable file.
                RalteTec.PlugUtility.XMessageBox.Information(Resources.String_SelXmlOpenFailed);
                e.Cancel = true;
            }
        }
    }
}
