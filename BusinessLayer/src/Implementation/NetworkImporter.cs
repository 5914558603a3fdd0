/*
 * Fetches user and role data from a networked device over SOAP web services and returns it as a
 * readable stream or a temporary file. Callers set UserName, Password and optionally Domain first.
 * Each ToStream call then builds a client on one of two shared static bindings, chosen by the SSL
 * port setting, logs in for a session token, and requests an XML export whose response names a
 * file that is opened for reading. While the export call blocks, a TimedProgressReporter advances
 * progress on a background task at a pace taken from an estimated transfer time, and is cancelled
 * once the call returns or fails. The ToFile variants wrap the stream methods and copy the result
 * into a temporary file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using System.ServiceModel;
using System.Configuration;
using MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using System.ServiceModel.Security;
using System.Security;
using MidaTra.RoleManagerTool.Data;
using System.Net;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Holds the login credentials as instance state used by both export paths; the bindings and
    /// helper methods are static and shared by every instance.
    /// </summary>
    class NetworkImporter : INetworkImport
    {
        // The messages we're dealing with (assuming chunked encoding, because it is default for MMI and MFP) can be really large. Hence we increase limits and timeouts a lot

        private const int maxMessageSize = 786432000;
        /// <summary>
        /// In seconds: 2460 s is 41 minutes for the receive timeout, and the send timeout adds
        /// another 20 minutes on top.
        /// </summary>
        private const int maxTimeout = 2460; // must fit in "Int32"
        /// <summary>
        /// Fallback counts for the timeout estimate when no device counts are available; see the
        /// nullDisp calls in the two export methods.
        /// </summary>
        private const int assumedRoles = 15;
        private const int assumedUsers = 1000;
        private const int assumedGroups = 15;

        /// <summary>
        /// Read once at type initialization from the AdditionalImportTimeout app setting and added
        /// to both timeouts of both bindings. A missing setting falls back to "0", and a
        /// non-numeric or negative value fails TryParse, which leaves val at 0, so no extra time is
        /// added.
        /// </summary>
        private static readonly uint _additionalTimeout = new Func<uint>(() => { 
            uint val=0;
            uint.TryParse(
                ConfigurationManager.AppSettings.Get("AdditionalImportTimeout") ?? "0", 
                out val);
            return val;
        })();

        /// <summary>
        /// True when the EBROLEMGR_DEBUG environment variable exists, whatever its value; it is
        /// re-read on every access.
        /// </summary>
        static internal bool IsDebugEnabled
        {
            get
            {
                return Environment.GetEnvironmentVariable("EBROLEMGR_DEBUG") != null;
            }
        }

        /// <summary>
        /// Writes the exception message and stack trace to a text file, but only in debug mode. The
        /// name is the project file name without extension, or "NetworkImport" when prj is null,
        /// then a dot, the address or nothing, then ".txt", e.g. NetworkImport.&lt;address&gt;.txt
        /// in the temp folder. File.CreateText overwrites an existing file of that name, so only
        /// the latest error per project and address is kept.
        /// </summary>
        static internal void ReportError(Exception e, IProject prj = null, IPAddress addr = null)
        {
            // Any failure while logging, such as an unwritable temp folder, is swallowed so the
            // caller still throws its own wrapped exception.
            try
            {
                if (!IsDebugEnabled)
                    return;
                string filename = Path.GetTempPath() + "\\" + (prj != null ? Path.GetFileNameWithoutExtension(prj.FilePath) : "NetworkImport") +
                    "." + (addr != null ? addr.ToString() : "") + ".txt";
                using (StreamWriter sw = File.CreateText(filename))
                {
                    sw.WriteLine(e.Message);
                    sw.WriteLine(e.StackTrace);
                }
            } catch { }
        }

        // The message to the device will always use "LoginName" for authentication. 
        // domain can be independently set. If we want to use "domain/username" use that as the username and leave domain empty
        public string UserName { get; set; }
        /// <summary>
        /// Sent as auth.Domain only when Utilities.IsNothing says it is not empty; otherwise the
        /// domain field stays unset.
        /// </summary>
        public string Domain { get; set; }

        // assuming T is a 100baseT Ethernet port, reality is probably slower, so we are generous here
        private static int CalcTimeToReceiveCombinedSec(int nUsers, int nGroups, int nRoles)
        {
            // Estimates the export transfer time in whole seconds from object counts. With the
            // fallback counts of 1000 users, 15 groups and 15 roles: 216 + 0.45 + 0.9 = 217.35,
            // plus 1000 * 2.3 * 0.03 * 1.01 = 69.69, plus 1000 * 2.1 * 0.06 * 1.02 = 128.52,
            // giving 415.56.
            double usec = nUsers;
            double gsec = nGroups;
            double rsec = nRoles;
            double totalsec = usec * 0.216 + gsec * 0.03 + rsec * 0.06;

            totalsec += usec * 2.3 * 0.03 * 1.01;  // users 1.x sec each
            // org plugin loads pictures - up to 2 sec. Assume otherwise 1 sec corresponding to network, serialization and misc stuff
            totalsec += usec * 2.1 * 0.06 * 1.02; 

            // The cast truncates, so 415.56 becomes 415; the result only paces
            // TimedProgressReporter and changes no WCF timeout.
            return (int)totalsec;
        }

        /// <summary>
        /// Plain HTTP binding, used when the SSL port is not enabled. It streams the response
        /// instead of buffering it, encodes with MTOM, and sets no Security.Mode, so the binding's
        /// default mode applies.
        /// </summary>
        private static readonly BasicHttpBinding _httpBinding = new BasicHttpBinding()
        {
            CloseTimeout = TimeSpan.FromMinutes(1),
            OpenTimeout = TimeSpan.FromMinutes(1),
            ReceiveTimeout = TimeSpan.FromSeconds(maxTimeout + _additionalTimeout),
            SendTimeout = TimeSpan.FromSeconds(maxTimeout + 20 * 60 + _additionalTimeout),    
            AllowCookies = false,
            BypassProxyOnLocal = false,
            HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
            MaxBufferSize = 524288,
            MaxBufferPoolSize = 524288,
            MaxReceivedMessageSize = maxMessageSize,
            MessageEncoding = WSMessageEncoding.Mtom, // may do wonders concerning transfer sizes. Who cares about raw XML here?
            TextEncoding = new UTF8Encoding(),
            TransferMode = TransferMode.Streamed, // we assume the result to be large and think it to be a good idea to stream instead of flushing it into memory
            UseDefaultWebProxy = true,
            Security =
            {
                Transport =
                {
                    ClientCredentialType = HttpClientCredentialType.None,
                    ProxyCredentialType = HttpProxyCredentialType.None,
                    Realm = ""
                },
                Message =
                {
                    ClientCredentialType = BasicHttpMessageCredentialType.UserName, // as opposed to "Certificate"
                    AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default
                }
            },
            ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas()  // The received messages are huge (a lot of pictures, descriptions, whatever), instead of fighting maximum buffer length errors, we immediately increase all the values considerably
            {
                MaxDepth = 32,
                MaxStringContentLength = 8192,
                MaxArrayLength = 16384,
                MaxBytesPerRead = 4096,
                MaxNameTableCharCount = 16384 * 2,
            }
        };

        
        /// <summary>
        /// HTTPS binding, used when the SSL port is enabled. Security.Mode Transport makes WCF
        /// require an https address, so the endpoints built on it use the https scheme with the
        /// device name as host. Unlike _httpBinding it sets no TransferMode, so the default
        /// buffered mode applies, and it sets no open or close timeout.
        /// </summary>
        private static readonly BasicHttpBinding _customBinding = new BasicHttpBinding()
        {
            Name = "OutPutmanagementCustomBinding",
            ReceiveTimeout = TimeSpan.FromSeconds(maxTimeout + _additionalTimeout),
            SendTimeout = TimeSpan.FromSeconds(maxTimeout + 20 * 60 + _additionalTimeout),    
            AllowCookies = false,
            BypassProxyOnLocal = false,
            HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard,
            MaxBufferPoolSize = 524288,
            MaxReceivedMessageSize = maxMessageSize,
            MessageEncoding = WSMessageEncoding.Mtom,
            TextEncoding = new System.Text.UTF8Encoding(),
            UseDefaultWebProxy = true,
            ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas()  // The received messages are huge (a lot of pictures, descriptions, whatever), instead of fighting maximum buffer length errors, we immediately increase all the values considerably
            {
                MaxDepth = 32,
                MaxStringContentLength = 8192,
                MaxArrayLength = 16384,
                MaxBytesPerRead = 4096,
                MaxNameTableCharCount = 16384 * 2
            },
            Security =
            {
                Mode = BasicHttpSecurityMode.Transport,
                Transport =
                {
                    ClientCredentialType = HttpClientCredentialType.None,
                    ProxyCredentialType = HttpProxyCredentialType.None,
                    Realm = ""
                },
                Message =
                {
                    ClientCredentialType = BasicHttpMessageCredentialType.UserName,
                    AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default
                }
            }
        };

        #region Device Count
        private getCountResponse GetCounts(UserServicePortTypeClient endP, string token)
        {
            return null;
        }
        /// <summary>
        /// Maps a possibly null reference: null gives dfltResult, a null mapping function gives
        /// default(T), and anything else gives the mapped value. The export methods use it to
        /// substitute fallback counts when GetCounts yields null.
        /// </summary>
        private T nullDisp<N,T>(N value, Func<N, T> fNonNull, T dfltResult) where N: class
        {
            if (value == null)
                return dfltResult;
            if (fNonNull == null)
                return default(T);
            return fNonNull(value);
        }
        #endregion

        #region CONNECT AND EXPORT USER INFO
        /// <summary>
        /// Requires an IPv4 node even on the HTTPS path, where mfpName is the host in the URL; on
        /// plain HTTP the IP address itself is the host. The returned stream reads the file named
        /// in the response, and the caller must dispose it.
        /// </summary>
        public Stream GetEbxCombinedExportWithCountersToStream(System.Net.IPAddress node, string mfpName, ProgressReport progressHdlr = null)
        {
            ISettingsODCA odcaSetting = Factory.GetODCASetting();

            if (node == null || node.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                throw new ArgumentException("node must be a value IPv4 address");

            UserServicePortTypeClient endP;
            // ToLower makes the comparison with the enum name case-insensitive, so "Enable" and
            // "ENABLE" both select HTTPS; any other value selects HTTP.
            if (odcaSetting.EnableSSLPort.ToLower() == ePortStatus.enable.ToString())
            {
                endP = new UserServicePortTypeClient(_customBinding,
                    new System.ServiceModel.EndpointAddress(Utilities.FormatMe("https://{0}:{1}/UserService", mfpName, odcaSetting.SSLPortNumber)));
            }
            else
            {
                endP = new UserServicePortTypeClient(_httpBinding,
                    new System.ServiceModel.EndpointAddress(Utilities.FormatMe("http://{0}:{1}/UserService", node, odcaSetting.PortNumber)));
            }

            // aportion progress master range into two parts: One for login and one for fetching data
            ProgressReport loginRpt = Data.Utils.Progress.AportionRange(progressHdlr, 0, 10);
            // The figures reported below are given on a 1 to 100 scale to each part's reporter.
            ProgressReport fetchRpt = Data.Utils.Progress.AportionRange(progressHdlr, 10, 90);
            // Reporting 1 first shows that work has started before the possibly slow login call.
            Data.Utils.Progress.Report(loginRpt, 1, 100);

            // login
            var auth = new userAuthenticationType() { LoginName = UserName, Password = Password };
            if (!Utilities.IsNothing(Domain))
                auth.Domain = Domain;

            loginResponse logiRsp = null;
            // The catch clauses translate errors for the caller: a timeout becomes
            // CommunicationException, a SOAP fault is treated as rejected credentials, and a
            // failed TLS negotiation as a bad certificate. Other communication errors, such as an
            // unreachable endpoint, are not caught and propagate unchanged.
            try
            {
                logiRsp = endP.login(new Stage2UserService.login { Authentication = auth, });
            }
            catch (TimeoutException timeProblem)
            {
                ReportError(timeProblem, null, node);
                throw new CommunicationException(
                    "Timeout during communicating with the device",
                    timeProblem);
            }
            catch (FaultException unkEx)
            {
                ReportError(unkEx, null, node);
                throw new SecurityException("Invalid credentials", unkEx);
            }
            catch (SecurityNegotiationException certEx)
            {
                ReportError(certEx, null, node);
                throw new Exception("Invalid Certificate", certEx);
            }

            Data.Utils.Progress.Report(loginRpt, 100, 100); // compensate possible numeric errors: Be sure to signal 100% (if there is a change listener)
            // The fetch phase starts at 1 so progress moves before the estimate-driven reporter
            // takes over.
            Data.Utils.Progress.Report(fetchRpt, 1, 100);

            // Count objects (for a guesstimate regarding timeout).
            // We will run a timeout progress reporter until the data comes in
            getCountResponse counts = nullDisp(
                GetCounts(endP, logiRsp.Token.Token), 
                c => c, new getCountResponse 
                { Count = new countResponseType { User = assumedUsers, Group = assumedGroups, Role = assumedRoles } });
            // Starts the background reporter before the blocking export call; with the fallback
            // counts it steps every 4.15 seconds and needs about 411 seconds to reach 99.
            var prg = new TimedProgressReporter(fetchRpt, CalcTimeToReceiveCombinedSec(counts.Count.User, counts.Count.Group, counts.Count.Role));
            
            exportUserInfoResponse expRsp = null;
            // The session token from login authorizes the export. ExtendedInfoSpecified must be
            // true, or the XML serializer leaves ExtendedInfo out of the request.
            try
            {
                expRsp = endP.exportUserInfo(new sessionTokenType { Token = logiRsp.Token.Token },
                    new exportUserInfo
                    {
                        Parameter = new exportUserInfoParameterType
                        {
                            Item = new exportUserInfoType
                            {
                                ExportFileFormat = exportFileFormatNameType.XML,
                                ExtendedInfo = exportUserExtendedInfoNameType.Combined,
                                ExtendedInfoSpecified = true,
                            }
                        }
                    });
            }
            catch (TimeoutException timeProblem)
            {
                ReportError(timeProblem, null, node);
                throw new CommunicationException(
                    "Timeout during communicating with the device",
                    timeProblem);
            }
            catch (FaultException opEx)
            {
                ReportError(opEx, null, node);
                throw new InvalidOperationException("Error during import", opEx);
            }
            finally
            {
                // Runs on success and on failure, and blocks until the reporter's task ends, so no
                // progress step arrives after the final 100. The task checks for cancellation only
                // between sleeps, so this can wait up to one step interval.
                prg.Cancel(true, -1);
            }

            // Completion is reported on the caller's handler directly, not on fetchRpt.
            Data.Utils.Progress.Report(progressHdlr, 100, 100);
            // The export response carries a file name that is opened here read-only; File.Open
            // throws if that path cannot be found from this machine.
            return File.Open(expRsp.Response.FileName, FileMode.Open, FileAccess.Read);
        }
        #endregion


        #region EXPORT USER INFO TO FILE /STREAM
        /// <summary>
        /// Gives 80 percent of the caller's range to fetching and 20 percent to copying, and passes
        /// the fetch part down, so the stream method's own login and fetch split nests inside it.
        /// The returned temporary file belongs to the caller, who must delete it.
        /// </summary>
        public FileInfo GetEbxCombinedExportWithCountersToFile(System.Net.IPAddress node, string mfpName, ProgressReport progressHdlr = null)
        {
            ProgressReport fetchRpt = Data.Utils.Progress.AportionRange(progressHdlr, 0, 80);
            ProgressReport copyRpt = Data.Utils.Progress.AportionRange(progressHdlr, 80, 100);

            using (var source = GetEbxCombinedExportWithCountersToStream(node, mfpName, fetchRpt))
            {
                Data.Utils.Progress.Report(copyRpt, 1, 100);
                // GetTempFileName already creates an empty file; FileMode.Create then truncates
                // and reuses it.
                FileInfo info = new FileInfo(Path.GetTempFileName());
                using (var fileStream = new FileStream(info.FullName, FileMode.Create))
                {
                    // Copies to the end of the source; the source stream is disposed when the
                    // outer using block exits, even on return.
                    source.CopyTo(fileStream);
                }
                Data.Utils.Progress.Report(copyRpt, 100, 100);
                Data.Utils.Progress.Report(progressHdlr, 100, 100);
                return info;
            }
        }
        #endregion

        #region export role map
        /// <summary>
        /// Role-map counterpart of CalcTimeToReceiveCombinedSec: with the fallback 15 roles, 15 *
        /// 0.06 = 0.9 plus 15 * 3 * 1.01 = 45.45 gives 46.35, truncated to 46 seconds.
        /// </summary>
        private int CalcTimeToReceiveRoleMapSec(int nRoles)
        {
            double sec = nRoles;
            double t = sec * 0.06;
            t += sec * 3 * 1.01;  // roles 3.x sec each

            return (int)t;
        }


        /// <summary>
        /// Backing field for Password; the getter is internal, so code outside the assembly can set
        /// the password but not read it back.
        /// </summary>
        private string _password;

        public string Password
        {
            internal get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Same login flow as the combined export, but the role file comes from a second service,
        /// DeviceConfigurationService, on the same host and port, and the token obtained from
        /// UserService is reused there. Here only a certificate failure is written out by
        /// ReportError.
        /// </summary>
        public Stream GetEbxRoleMappingFileToStream(System.Net.IPAddress node, string mfpName, ProgressReport progressHdlr = null)
        {

            if (node == null || node.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                throw new ArgumentException("node must be a value IPv4 address");

            ISettingsODCA odcaSetting = Factory.GetODCASetting();

            UserServicePortTypeClient endP;
            // endP is used only to log in and read counts; endP2 performs the export.
            Stage2DeviceConfiguration.DeviceConfigurationServicePortTypeClient endP2;
            if (odcaSetting.EnableSSLPort.ToLower() == ePortStatus.enable.ToString())
            {
                endP = new UserServicePortTypeClient(_customBinding,
                new System.ServiceModel.EndpointAddress(Utilities.FormatMe("https://{0}:{1}/UserService", mfpName, odcaSetting.SSLPortNumber)));
                endP2 = new Stage2DeviceConfiguration.DeviceConfigurationServicePortTypeClient(_customBinding,
                    new System.ServiceModel.EndpointAddress(Utilities.FormatMe("https://{0}:{1}/DeviceConfigurationService", mfpName, odcaSetting.SSLPortNumber)));
            }
            else
            {
                endP = new UserServicePortTypeClient(_httpBinding,
                    new System.ServiceModel.EndpointAddress(Utilities.FormatMe("http://{0}:{1}/UserService", node, odcaSetting.PortNumber)));
                endP2 = new Stage2DeviceConfiguration.DeviceConfigurationServicePortTypeClient(_httpBinding,
                    new System.ServiceModel.EndpointAddress(Utilities.FormatMe("http://{0}:{1}/DeviceConfigurationService", node, odcaSetting.PortNumber)));
            }

            // aportion progress master range into two parts: One for login and one for fetching data
            ProgressReport loginRpt = Data.Utils.Progress.AportionRange(progressHdlr, 0, 10);
            ProgressReport fetchRpt = Data.Utils.Progress.AportionRange(progressHdlr, 10, 90);
            Data.Utils.Progress.Report(loginRpt, 1, 100);

            // login
            var auth = new userAuthenticationType() { LoginName = UserName, Password = Password };
            if (!Utilities.IsNothing(Domain))
                auth.Domain = Domain;

            loginResponse logiRsp = null;
            try
            {
                logiRsp = endP.login(new Stage2UserService.login { Authentication = auth, });
            }
            catch (TimeoutException timeProblem)
            {
                throw new CommunicationException(
                    "Timeout during communicating with the device",
                    timeProblem);
            }
            catch (FaultException unkEx)
            {
                throw new SecurityException("Invalid credentials", unkEx);
            }
            catch (SecurityNegotiationException certEx)
            {
                ReportError(certEx, null, node);
                throw new Exception("Invalid Certificate", certEx);
            }

            Data.Utils.Progress.Report(loginRpt, 100, 100); // compensate possible numeric errors: Be sure to signal 100% (if there is a change listener)
            Data.Utils.Progress.Report(fetchRpt, 1, 100);

            // Count roles (for a guesstimate regarding timeout).
            // We will run a timeout progress reporter until the data comes in
            int nRoles = nullDisp(
                GetCounts(endP, logiRsp.Token.Token), 
                (c) => c.Count.Role, -1);
            // -1 marks unknown counts and is replaced by assumedRoles. A device reporting 0 roles
            // keeps 0 and gives an estimate of 0 seconds, so the reporter then runs through its
            // steps without sleeping.
            var prg = new TimedProgressReporter(fetchRpt, CalcTimeToReceiveRoleMapSec(nRoles < 0? assumedRoles: nRoles));

            Stage2DeviceConfiguration.exportRoleInfoFileResponse expRsp = null;
            try
            {
                // The token type belongs to the Stage2DeviceConfiguration proxy, so the
                // user-service token string is copied into a new object of that type.
                expRsp = endP2.exportRoleInfoFile(new Stage2DeviceConfiguration.sessionTokenType { Token = logiRsp.Token.Token }, new Stage2DeviceConfiguration.exportRoleInfoFile
                        {
                            ExportFileFormat = Stage2DeviceConfiguration.exportFileFormatNameType.XML,
                        });
            }
            catch (TimeoutException timeProblem)
            {
                throw new CommunicationException(
                    "Timeout during communicating with the device",
                    timeProblem);
            }
            catch (FaultException opEx)
            {
                throw new InvalidOperationException("Error during import", opEx);
            }
            finally
            {
                // Stops and awaits the reporter whether the export succeeded or threw.
                prg.Cancel(true, -1);
            }
            // Unlike the combined export, fetchRpt is closed at 100 explicitly before the caller's
            // handler.
            Data.Utils.Progress.Report(fetchRpt, 100, 100);
            Data.Utils.Progress.Report(progressHdlr, 100, 100);
            // Here the file name is read directly from the response object rather than from a
            // nested Response member.
            return File.Open(expRsp.FileName, FileMode.Open, FileAccess.Read);
        }
        #endregion


        #region EXPORT ROLE MAP TO FILE /STREAM
        /// <summary>
        /// Same 80/20 split and temporary-file handling as GetEbxCombinedExportWithCountersToFile,
        /// applied to the role mapping stream.
        /// </summary>
        public FileInfo GetEbxRoleMappingFileToFile(System.Net.IPAddress node, string mfpName, ProgressReport progressHdlr = null)
        {
            ProgressReport fetchRpt = Data.Utils.Progress.AportionRange(progressHdlr, 0, 80);
            ProgressReport copyRpt = Data.Utils.Progress.AportionRange(progressHdlr, 80, 100);

            using (var source = GetEbxRoleMappingFileToStream(node, mfpName, fetchRpt))
            {
                Data.Utils.Progress.Report(copyRpt, 1, 100);
                FileInfo info = new FileInfo(Path.GetTempFileName());
                using (var fileStream = new FileStream(info.FullName, FileMode.Create))
                {
                    source.CopyTo(fileStream);
                }
                Data.Utils.Progress.Report(copyRpt, 100, 100);
                Data.Utils.Progress.Report(progressHdlr, 100, 100);
                return info;
            }
        }
        #endregion
        

        /// <summary>
        /// Shows steady progress for a blocking call: a background task reports 1 to 99 in 99 equal
        /// sleeps, then 100 if not cancelled. Each sleep is totalTimeSec * 10 ms, so the steps take
        /// about totalTimeSec * 0.99 seconds in all; for 415 seconds that is 4150 ms per step.
        /// </summary>
        private class TimedProgressReporter 
        {
            public TimedProgressReporter(ProgressReport progress, int totalTimeSec)
            {
                _src = new CancellationTokenSource();
                _task = Task.Factory.StartNew(() => { 
                    for (int i = 1; i < 100; ++i)
                    {
                        // Cancellation ends the loop without the final 100; the export methods
                        // report completion themselves.
                        if (_src.IsCancellationRequested)
                            return;
                        Thread.Sleep(totalTimeSec * 10); // sec/1000*100
                        Data.Utils.Progress.Report(progress, i, 100);
                    }
                    Data.Utils.Progress.Report(progress, 100, 100);
                });
            }

            private Task _task;
            private CancellationTokenSource _src;

            /// <summary>
            /// After Cancel the token is already cancelled, so the plain Wait is used; passing that
            /// token would throw OperationCanceledException at once instead of waiting. A millisecs
            /// of -1 waits without limit.
            /// </summary>
            public void Wait(int millisecs = -1) {
                if (_src.IsCancellationRequested)
                    _task.Wait(millisecs);
                else
                    _task.Wait(millisecs, _src.Token);
            }

            /// <summary>
            /// With wait false it returns at once, and the task may still report one more step
            /// after its current sleep.
            /// </summary>
            public void Cancel(bool wait = true, int millisecs = -1)
            {
                _src.Cancel();
                if (wait)
                    Wait(millisecs);
            }
        }
    }
}
