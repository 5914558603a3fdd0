using System;
using System.Data;

namespace MidaTra.RoleManagerTool.Data.Implementation
{
    public class SupportMFP
    {
        readonly string _supportingVersionFile = "SupportVersions.config";
        /// <summary>
        /// Static, so the file is read once per process and later edits to it are not seen until
        /// restart.
        /// </summary>
        static DataTable dtSupportMFP;

        /// <summary>
        /// Get supporting version from support file( xml file)
        /// </summary>
        private void GetSupportingVersions()
        {
            try
            {
                DataSet ds = new DataSet();
                string path = AppDomain.CurrentDomain.BaseDirectory + _supportingVersionFile;
                ds.ReadXml(path);
                dtSupportMFP = ds.Tables[0];
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To find out the given version id is supporting version or not
        /// For  MFP modle1.3.2 it will be like 1.3
        /// For A5887 it will be AFQ , AF4 like that
        /// so take 3 or 4 digit as MFP version.
        /// 
        /// also supporting version are configurd in a file ( SupportVersions.config)
        /// </summary>
        /// <param name="versionID"></param>
        /// <returns></returns>
        public bool IsSupportversion(string versionID)
        {
            try
            {
                if (dtSupportMFP == null)
                {
                    GetSupportingVersions();
                }
                string strMfPVersion;
                // Throws for IDs shorter than 3 characters, or shorter than 4 when the second
                // character is a letter.
                strMfPVersion = versionID.Substring(0, 3);
                // A letter in position two picks the 4-character form: "AFQ1" gives "AFQ1", while
                // "1.3.2" gives "1.3".
                if(char.IsLetter(strMfPVersion[1]))
                    strMfPVersion = versionID.Substring(0, 4);
                if (dtSupportMFP.Rows.Count>0)
                {
                    // Only the first column of the first table in the file is matched.
                    string columnName = dtSupportMFP.Columns[0].ColumnName;
                    // Single quotes are doubled to keep the filter expression valid.
                    DataRow[] rows = dtSupportMFP.Select(columnName + "='" + strMfPVersion.Replace("'", "''") + "'");
                    if (rows.Length > 0)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
