/*
 * Loads and saves four port settings (two enable flags and two port numbers) from an XML file in
 * the application base directory, using a DataSet that maps the file's first table onto
 * properties. GetODCASettigs must run before the properties hold file values; until then they are
 * null and 0. SaveODCASettings writes the values of any ISettingsODCA back to the same file. The
 * loaded table lives in a static field that Dispose releases for every instance.
 */
using System;
using System.Data;
using System.Xml;

namespace MidaTra.RoleManagerTool.Data.Implementation
{
    internal class SettingsODCA : ISettingsODCA, IDisposable
    {
        /// <summary>
        /// Both load and save prefix this name with AppDomain.CurrentDomain.BaseDirectory, so the
        /// file is looked up next to the application rather than in the working directory.
        /// </summary>
        private readonly string _settingODCA = "ODCASettings.config";
        /// <summary>
        /// These fallbacks apply only when the file's PortNumber or SSLPortNumber text does not
        /// parse as an int; an empty value, for example, yields 49629.
        /// </summary>
        private const int defaultStage2Port = 49629;
        private const int defaultStage2SSLPort = 49630;
        /// <summary>
        /// This table is static, so all instances share it: GetODCASettigs replaces it, and Dispose
        /// on any instance disposes it and sets it to null.
        /// </summary>
        private static DataTable dtSettingsODCA = null;
        private String _enablePort;

        public String EnablePort
        {
            get { return _enablePort; }
            set { _enablePort = value; }
        }
        private int _portNumber;

        public int PortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }
        private String _enableSSLPort;

        public String EnableSSLPort
        {
            get { return _enableSSLPort; }
            set { _enableSSLPort = value; }
        }
        private int _sslPortNumber;

        public int SSLPortNumber
        {
            get { return _sslPortNumber; }
            set { _sslPortNumber = value; }
        }
        
        /// <summary>
        /// Method used to get all the ODCA settings
        /// </summary>
        internal void GetODCASettigs()
        {
            try
            {
                DataSet dsSettingsODCA = new DataSet();
                String settingFile = AppDomain.CurrentDomain.BaseDirectory + _settingODCA;
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // With DTD processing prohibited, a file that contains a DOCTYPE makes ReadXml
                // throw an XmlException, and the null resolver stops the reader from fetching
                // external resources.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(settingFile, readerSettings))
                {
                    dsSettingsODCA.ReadXml(reader);
                }
                // Only the first table's first row is read. A file that yields no tables makes
                // Tables[0] throw, and an empty table leaves every property unchanged.
                dtSettingsODCA = dsSettingsODCA.Tables[0];
                if (dtSettingsODCA != null && dtSettingsODCA.Rows.Count > 0)
                {
                    // Flags are compared in lower case against the enum names, so "Enable" is
                    // stored as "enable". Any other text, such as "yes", falls back to enable here
                    // but to disable for the SSL flag below.
                    if (dtSettingsODCA.Rows[0]["EnablePort"].ToString().ToLower() == ePortStatus.disable.ToString()
                        || dtSettingsODCA.Rows[0]["EnablePort"].ToString().ToLower() == ePortStatus.enable.ToString())
                    {
                        _enablePort = dtSettingsODCA.Rows[0]["EnablePort"].ToString().ToLower();
                    }
                    else
                    {
                        _enablePort = ePortStatus.enable.ToString();
                    }
                    // TryParse writes 0 to the field when it fails, so the default must be
                    // assigned after it.
                    if (!int.TryParse(dtSettingsODCA.Rows[0]["PortNumber"].ToString(), out _portNumber))
                    {
                        _portNumber = defaultStage2Port;
                    }
                    if (dtSettingsODCA.Rows[0]["EnableSSLPort"].ToString().ToLower() == ePortStatus.disable.ToString()
                        || dtSettingsODCA.Rows[0]["EnableSSLPort"].ToString().ToLower() == ePortStatus.enable.ToString())
                    {
                        _enableSSLPort = dtSettingsODCA.Rows[0]["EnableSSLPort"].ToString().ToLower();
                    }
                    else
                    {
                        _enableSSLPort = ePortStatus.disable.ToString();
                    }
                    if (!int.TryParse(dtSettingsODCA.Rows[0]["SSLPortNumber"].ToString(), out _sslPortNumber))
                    {
                        _sslPortNumber = defaultStage2SSLPort;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method used to set ODCA settings
        /// </summary>
        public bool SaveODCASettings(ISettingsODCA odcaSettings)
        {
            try
            {
                DataSet dsSettingsODCA = new DataSet();
                String settingFile = AppDomain.CurrentDomain.BaseDirectory + _settingODCA;

                // Columns added by name alone default to the string type, so the int ports are
                // written as text, which the loader parses back with int.TryParse.
                DataTable dtSettingODCA = new DataTable();
                dtSettingODCA.Columns.Add("EnablePort");
                dtSettingODCA.Columns.Add("PortNumber");
                dtSettingODCA.Columns.Add("EnableSSLPort");
                dtSettingODCA.Columns.Add("SSLPortNumber");
                DataRow rowSettingsODCA = dtSettingODCA.NewRow();
                rowSettingsODCA["EnablePort"] = odcaSettings.EnablePort;
                rowSettingsODCA["PortNumber"] = odcaSettings.PortNumber;
                rowSettingsODCA["EnableSSLPort"] = odcaSettings.EnableSSLPort;
                rowSettingsODCA["SSLPortNumber"] = odcaSettings.SSLPortNumber;
                dtSettingODCA.Rows.Add(rowSettingsODCA);

                dsSettingsODCA.Tables.Add(dtSettingODCA);
                // WriteXml replaces the file's contents with this single row. The method returns
                // true or throws; it never returns false.
                dsSettingsODCA.WriteXml(settingFile);
                return true;
            }
            catch (Exception ex)
            {
                throw(ex);
            }
        }


        /// <summary>
        /// Dispose method to dispose the object
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (dtSettingsODCA != null)
                {
                    dtSettingsODCA.Dispose();
                }
                dtSettingsODCA = null;
            }
        }
    }
}
