/*
 * Runs an RBAC and role-map deployment to a set of devices in the background. Each device gets a
 * small state machine that steps through login, an RBAC upload that may finish later on the
 * device, status polling and a role-map upload over SOAP services. DeployProjectAsync and
 * QueryDeploymentStatusAsync build the machines and start one task that exports the two data
 * files, runs each machine to a final state with retries, and reports through the Progress and
 * Completed events. Only one task may be pending at a time, and DestroyTask cancels and releases
 * it. Suspend stores each machine's state in its DeviceInfo.DeviceContext so
 * QueryDeploymentStatusAsync can resume it, and Dispose deletes the exported files.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using System.ServiceModel;
using System.IO;
using System.Net;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService;
using MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration;
using System.Linq;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel.Security;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation {
    /// <summary>
    /// The fields _project, _devices, _deploymentTask and _cancelTokenSrc are set by the two async
    /// entry points and shared with the background task, so a new request is accepted only after
    /// DestroyTask has cleared _deploymentTask.
    /// </summary>
    internal class Deployment : IDeployment, IDisposable {

        /// <summary>
        /// True whenever the EBROLEMGR_DEBUG environment variable is present, whatever its value;
        /// it turns on the error files written by ReportError and keeps the exported data files on
        /// Dispose.
        /// </summary>
        internal static bool IsDebugEnabled {
            get { return Environment.GetEnvironmentVariable("EBROLEMGR_DEBUG") != null; }
        }
        /// <summary>
        /// Writes an exception's message and stack trace to a text file in the temp folder, only in
        /// debug mode; the file is recreated on each call, and any failure while writing is
        /// swallowed.
        /// </summary>
        internal static void ReportError(Exception e, IProject prj = null, IPAddress addr = null) {
            try {
                if (IsDebugEnabled == false) {
                    return;
                }
                // The name is the project file name without extension (or "Deployment"), a dot,
                // the address, then ".txt"; every call in this class passes no project, so each
                // device gets "Deployment.<address>.txt" and only its latest error remains.
                string filePath = Path.GetTempPath() + @"\" +
                        ((prj != null) ? Path.GetFileNameWithoutExtension(prj.FilePath) : "Deployment") + "." +
                        ((addr != null) ? addr.ToString() : "") +
                        ".txt";
                using (var fo = File.CreateText(filePath)) {
                    fo.WriteLine(e.Message);
                    fo.WriteLine(e.StackTrace);
                }
            } catch {
            /*ignore*/}
        }

        private const int maxTimeout = 2460; //41 mins in secs
        /// <summary>
        /// Extra seconds, read once from the AdditionalDeploymentTimeout app setting and added to
        /// both bindings' timeouts; a missing setting or one that is not an unsigned integer (such
        /// as "-5" or "abc") gives 0, because TryParse sets its out value to 0 on failure.
        /// </summary>
        private static readonly uint _additionalTimeout = ((Func<uint>)(() => {
                                                                      uint extraTimeout = 0;
                                                                      String value = ConfigurationManager.AppSettings.Get("AdditionalDeploymentTimeout") ?? "0";
                                                                      UInt32.TryParse(value, out extraTimeout);
                                                                      return extraTimeout;
                                                                  }))();

        /// <summary>
        /// Process looks up the (state, event) pair in _machine and runs its action; each action
        /// talks to the device and moves _current with AdvanceTo. Only _current, _combinedOperId
        /// and _roleMapOperResult survive ToBytes and FromBytes, and every NonSerialized member
        /// must be set again through the properties before the machine runs.
        /// </summary>
        [Serializable]
        private class DeploymentStateMachine {
            /// <summary>
            /// Next asks for the next step; RunMachine sends Cancel once, when cancellation stopped
            /// its loop before a final state.
            /// </summary>
            public enum Event { Next, Cancel }
            /// <summary>
            /// Error, Finished and Cancelled are final (see IsFinished); RbacDeploying means the
            /// device returned an operation id that still has to be polled.
            /// </summary>
            public enum State { Initial, RbacDeploying, RbacDeployed, Finished, Error, Cancelled }

            private struct MachineEntry { 
                public State      current; 
                public Event      incoming; 
                public Action<DeploymentStateMachine> action;
            }
            

            /// <summary>
            /// Login compares this with _s2Time, which is restarted before each service request, so
            /// a new login happens only after more than 58 s without a request.
            /// </summary>
            private const int _stage2SessionTimeoutMs = 58000; // == 58secs so that we can login just before it's going to time out
            /// <summary>
            /// PollDeployed sleeps only for the rest of this interval since the last request: with
            /// 300 ms elapsed it sleeps 700 ms, with 1500 ms elapsed it does not sleep.
            /// </summary>
            private const int _pollIntervalMs = 1000; // polling waits 1 sec between each query

            /// <summary>
            /// Process needs exactly one entry per pair. Cancel in RbacDeploying and RbacDeployed
            /// runs the same action as Next, so that step runs and meets the cancellation itself.
            /// The final-state entries have no action and are never reached, because Process
            /// rejects all events once IsFinished is true.
            /// </summary>
            private static readonly IEnumerable<MachineEntry> _machine = new MachineEntry[] {
                new MachineEntry() {current = State.Initial, incoming = Event.Next, action = m => m.DeployRbac()},
                new MachineEntry() {current = State.Initial, incoming = Event.Cancel, action = m => m.Cancel()},
                new MachineEntry(){current = State.RbacDeploying, incoming = Event.Next, action = m => m.PollDeployed()},
                new MachineEntry(){current = State.RbacDeploying, incoming = Event.Cancel, action = m => m.PollDeployed()},
                new MachineEntry(){current = State.RbacDeployed, incoming = Event.Next, action = m => m.DeployRoleMap()},
                new MachineEntry(){current = State.RbacDeployed, incoming = Event.Cancel, action = m => m.DeployRoleMap()},
                new MachineEntry(){current = State.Finished, incoming = Event.Next},
                new MachineEntry(){current = State.Finished, incoming = Event.Cancel},
                new MachineEntry(){current = State.Error, incoming = Event.Next},
                new MachineEntry(){current = State.Error, incoming = Event.Cancel},
                new MachineEntry(){current = State.Cancelled, incoming = Event.Cancel},
            };

            /// <summary>
            /// Current state, written by ToBytes together with the two strings below.
            /// </summary>
            private State _current;
            [NonSerialized]
            private System.Diagnostics.Stopwatch _s2Time = new System.Diagnostics.Stopwatch();
            /// <summary>
            /// Operation id the device returned for an RBAC import still in progress; it is
            /// replaced by each poll reply and cleared on a partial success.
            /// </summary>
            private string _combinedOperId;
            /// <summary>
            /// Text form of the last role-map import result, written by ToBytes and restored by
            /// FromBytes.
            /// </summary>
            private string _roleMapOperResult;
            [NonSerialized]
            private FileInfo _rbacData;
            [NonSerialized]
            private FileInfo _roleData;
            [NonSerialized]
            private CancellationTokenSource _cancelSource;
            [NonSerialized]
            private DeviceInfo _deviceInfo;
            [NonSerialized]
            private NotifyDeployProgress _progressEvent;

            // credential information for devices
            [NonSerialized]
            private NetworkCredential _creds;
            /// <summary>
            /// Session token from the last successful login; while it is null, Login connects
            /// again.
            /// </summary>
            [NonSerialized]
            private String _loginSessionToken;
            [NonSerialized]
            private UserServicePortTypeClient _svcUser;
            /// <summary>
            /// _svcUser is rebuilt on every login, while this client is created on the first login
            /// and then reused.
            /// </summary>
            [NonSerialized]
            private DeviceConfigurationServicePortTypeClient _svcDevConfig;

            // state machine members... adding action will result in state changed.
            public DeploymentStateMachine() { /*for serialization*/}
            /// <summary>
            /// Runs the optional before and after hooks around the state change; every state change
            /// in the machine goes through here.
            /// </summary>
            private void AdvanceTo(State newState, Action<DeploymentStateMachine> before = null, Action<DeploymentStateMachine> after = null) {
                if (before != null) before(this);
                _current = newState;
                if (after != null) after(this);
            }
            public State CurrentState { get { return _current; } }
            public bool IsFinished { get { switch (_current) {
                                            default:
                                              return false;
                                            case State.Error:
                                            case State.Finished:
                                            case State.Cancelled:
                                              return true;
                                           } } }

            #region propeties
            public FileInfo RbacData {
                get { return _rbacData; }
                set { _rbacData = value; }
            }
            public FileInfo RoleData {
                get { return _roleData; }
                set { _roleData = value; }
            }
            public CancellationTokenSource CancellationSource {
                get { return _cancelSource; }
                set { _cancelSource = value; }
            }
            public DeviceInfo DeviceInfo {
                get { return _deviceInfo; }
                set { _deviceInfo = value; }
            }
            public NotifyDeployProgress ProgressReportingEvent {
                get { return _progressEvent; }
                set { _progressEvent = value; }
            }
            public NetworkCredential Credentials {
                get { return _creds; }
                set { _creds = value; }
            }
            #endregion

            #region member functions
            /// <summary>
            /// Clears every reference and both result strings, so a cancelled machine holds no
            /// credentials, files, device or token; _current, the service clients and the stopwatch
            /// are left as they are.
            /// </summary>
            private void Reset() {
                _cancelSource = null;
                _combinedOperId = null;
                _creds = null;
                _deviceInfo = null;
                _loginSessionToken = null;
                _progressEvent = null;
                _rbacData = null;
                _roleData = null;
                _roleMapOperResult = null;
            }
            // user initiated cancellation
            public void Cancel() {
                // The status must be set before Reset, which nulls _deviceInfo.
                _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Cancelled;
                Reset();
                AdvanceTo(State.Cancelled);
            }
            public void RaiseProgress(DeploymentProgress progress) {
                if (_progressEvent != null) {
                    // The handler runs on its own task bound to the shared cancellation token, so
                    // a notification started after cancellation may never be delivered, while
                    // CurrentProgress is still updated at once. A handler can only be called when
                    // _cancelSource is also set.
                    Task.Factory.StartNew(() => _progressEvent(_deviceInfo, progress), _cancelSource.Token);
                }
                _deviceInfo.CurrentProgress = progress;
            }
            // deploy consists of the following actions...
            private void Login(bool force = false) {    // force = true to force login regardless of token existance
                // Logs in when there is no token, when forced, or when more than 58 s have passed
                // since the last request, so long polling keeps a live session without logging in
                // before every call.
                if ((_loginSessionToken == null || force == true) || (_s2Time.ElapsedMilliseconds > _stage2SessionTimeoutMs)) {
                  try {
                    // Inside the try, so an unreadable ODCASettings.config ends this device in
                    // Error (CannotConnect) instead of leaving the machine in its state.
                    ISettingsODCA setting = Factory.GetODCASetting();
                    // The setting is compared case-insensitively with the enum name. With SSL the
                    // device is reached by Name on SSLPortNumber over the transport-secured
                    // binding; otherwise it is reached by IP on PortNumber over plain HTTP.
                    if (setting.EnableSSLPort.ToLower() == ePortStatus.enable.ToString()) {
                        _svcUser = new UserServicePortTypeClient(_customBinding, new EndpointAddress(Utilities.FormatMe(@"https://{0}:{1}/UserService", _deviceInfo.Name, setting.SSLPortNumber)));
                        // only create if license hasn't been applied
                        if (_svcDevConfig == null) {
                            _svcDevConfig = new DeviceConfigurationServicePortTypeClient(_customBinding, new EndpointAddress(Utilities.FormatMe(@"https://{0}:{1}/DeviceConfigurationService", _deviceInfo.Name, setting.SSLPortNumber)));
                        }
                    } else {
                        _svcUser = new UserServicePortTypeClient(_httpBinding, new EndpointAddress(Utilities.FormatMe(@"http://{0}:{1}/UserService", _deviceInfo.IP, setting.PortNumber)));
                        // only create if license hasn't been applied
                        if (_svcDevConfig == null) {
                            _svcDevConfig = new DeviceConfigurationServicePortTypeClient(_httpBinding, new EndpointAddress(Utilities.FormatMe(@"http://{0}:{1}/DeviceConfigurationService", _deviceInfo.IP, setting.PortNumber)));
                        }
                    }

                        // Restarting here makes the 58 s session window count from this login.
                        _s2Time.Restart();
                        userAuthenticationType auth = new userAuthenticationType {
                            LoginName = _creds.UserName,
                            Password  = _creds.Password
                        };
                        // Domain is sent only when the credential has one.
                        if (_creds.Domain.IsNothing() == false) {
                            auth.Domain = _creds.Domain;
                        }
                        loginResponse loginResult       = _svcUser.login(new login() { Authentication = auth });
                        _loginSessionToken = loginResult.Token.Token;
                    } catch (FaultException) {
                        // Every failure path moves the machine to Error before throwing, so
                        // callers only log and return, and RunMachine stops because IsFinished is
                        // now true. A fault reply is treated as rejected credentials and rethrown
                        // unchanged.
                        _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.InvalidCredential;
                        AdvanceTo(State.Error);
                        throw;
                    } catch (SecurityNegotiationException se) {
                        // Certificate negotiation failures are logged here with the device address
                        // and wrapped in a plain Exception.
                        ReportError(se, null, _deviceInfo.IP);
                        _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.InvalidCertificate;
                        AdvanceTo(State.Error);
                        throw new Exception("Invalid Certificate", se);
                    } catch (Exception e) {
                        // Any other error becomes CannotConnect and is wrapped in a
                        // CommunicationException without being logged here; the callers log it.
                        _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.CannotConnect;
                        AdvanceTo(State.Error);
                        throw new CommunicationException("Error communicating with the device", e);
                    }
                }
            }
            /// <summary>
            /// First step, from Initial: checks the data and cancellation, logs in, uploads the
            /// combined RBAC file and picks the next state from the reply.
            /// </summary>
            public void DeployRbac() {
                if (_rbacData == null) {
                    AdvanceTo(State.Error);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.UnexpectedError;
                    return;
                }
                // Cancellation returns without changing state; RunMachine's loop then exits on the
                // same token and sends Cancel, which from Initial ends in Cancelled.
                if (_cancelSource != null && _cancelSource.IsCancellationRequested) {
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Cancelled;
                    RaiseProgress(DeploymentProgress.Cancelled);
                    return;
                }
                try {
                    Login();
                } catch (Exception e) {
                    ReportError(e, null, _deviceInfo.IP);
                    return;
                }
                // Checked again because login is a network call that can take a while.
                if (_cancelSource != null && _cancelSource.IsCancellationRequested) {
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Cancelled;
                    RaiseProgress(DeploymentProgress.Cancelled);
                    return;
                }
                RaiseProgress(DeploymentProgress.Connected);
                RaiseProgress(DeploymentProgress.PackageUploading);

                try {
                    // Starting the timer here makes the first PollDeployed wait out its interval
                    // from this upload.
                    _s2Time.Restart();
                    _deviceInfo.LastDeploymentAttempt = DateTime.Now;
                    // Overwrite import of the combined file with role groups; the reply either
                    // completes the import at once or returns an operation id to poll.
                    importUserInfoResponse importResult = _svcUser.importUserInfo(new Stage2UserService.sessionTokenType() { Token = _loginSessionToken }, new importUserInfo() {
                        Parameter = new importUserInfoParameterType() {
                            Item = new importUserInfoType() {
                                FileName = _rbacData.FullName,
                                MethodType = Stage2UserService.importMethodNameType.Overwrite,
                                RoleGroup = true,
                                TimeOut = 1.ToString()
                            }
                        }
                    });
                    // assignment right back to see errors before it begins.
                    if (importResult.Response.OperationStatusID.IsNothing()) {
                        // With no operation id the import has already ended: success continues to
                        // RbacDeployed, and a failure or any other result ends in Error with its
                        // own status.
                        switch (importResult.Response.Result) {
                        case Stage2UserService.operationResultType.OperationFailed:
                            AdvanceTo(State.Error);
                            _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.ErrorDuringDeployment;
                            return;
                        case Stage2UserService.operationResultType.OperationSuccess:
                            break;
                        default:
                            AdvanceTo(State.Error);
                            _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.UnexpectedError;
                            return;
                        }
                    } else {
                        // An id means the import goes on on the device; the machine moves to
                        // RbacDeploying and PollDeployed follows it.
                        _combinedOperId = importResult.Response.OperationStatusID;
                    }
                } catch (FaultException e) {
                    // some error in the configuration... 
                    ReportError(e, null, _deviceInfo.IP);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.ErrorDuringDeployment;
                    // This fault text marks a device busy with another long operation, and its
                    // status replaces the generic deployment error.
                    if (e.Message.Equals("Another long running operation is in progress", StringComparison.InvariantCultureIgnoreCase)) {
                        _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.RunningTaskInterrupted;
                    }
                    
                    AdvanceTo(State.Error);
                    return;
                } catch (OutOfMemoryException me) {
                    ReportError(me, null, _deviceInfo.IP);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.UnexpectedError;
                    AdvanceTo(State.Error);
                    return;
                } catch (Exception ex) {
                    ReportError(ex, null, _deviceInfo.IP);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.CannotConnect;
                    AdvanceTo(State.Error);
                    return;
                }

                // For example, a reply with id "42" gives RbacDeploying, so the next Next polls; a
                // reply with no id gives RbacDeployed, so the next Next uploads the role map. The
                // status becomes Pending either way.
                AdvanceTo(_combinedOperId.IsNothing() ? State.RbacDeployed : State.RbacDeploying);
                RaiseProgress(DeploymentProgress.PackageUploaded);
                RaiseProgress(DeploymentProgress.DeployPending);
                _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Pending;
                return;
            }
            /// <summary>
            /// Runs in RbacDeploying on both Next and Cancel. It waits out the poll interval,
            /// renews the session if needed, asks the device about _combinedOperId, and stays in
            /// RbacDeploying while the device keeps returning an id.
            /// </summary>
            public void PollDeployed() {
                // Right after FromBytes the stopwatch is new and reads 0, so the full 1000 ms is
                // waited.
                var waitTime = _pollIntervalMs - _s2Time.ElapsedMilliseconds;
                if (waitTime > 0) {
                    System.Threading.Thread.Sleep((int)waitTime);
                }
                try {
                    Login();
                } catch (Exception e) {
                    ReportError(e, null, _deviceInfo.IP);
                    return;
                }
                // Cancellation leaves the state at RbacDeploying, so Suspend saves the machine as
                // unfinished and a later status query resumes the polling.
                if (_cancelSource != null && _cancelSource.IsCancellationRequested) {
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Cancelled;
                    RaiseProgress(DeploymentProgress.Cancelled);
                    return;
                }

                _s2Time.Restart();
                try {
                    // The same import call serves as the status query, with the stored operation
                    // id as its parameter instead of a file.
                    var operResult = _svcUser.importUserInfo(new Stage2UserService.sessionTokenType() { Token = _loginSessionToken },
                                                              new importUserInfo() {
                                                                  Parameter = new importUserInfoParameterType() {
                                                                      Item = _combinedOperId
                                                                  }
                                                              });
                    // No id in the reply means the operation has ended: success falls through and
                    // clears the id, and any other result ends in Error.
                    if (operResult.Response.OperationStatusID.IsNothing()) {
                        switch (operResult.Response.Result) {
                        case Stage2UserService.operationResultType.OperationFailed:
                            AdvanceTo(State.Error);
                            _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.ErrorDuringDeployment;
                            return;
                        case Stage2UserService.operationResultType.OperationSuccess:
                            break;
                        default:
                            AdvanceTo(State.Error);
                            _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.UnexpectedError;
                            return;
                        }
                    }		// assignment right back to see errors before it begins.
                    // A returned id keeps the machine polling; no id moves it to RbacDeployed
                    // below.
                    _combinedOperId = operResult.Response.OperationStatusID;
                } catch (System.ServiceModel.FaultException e) {
                    ReportError(e, null, _deviceInfo.IP);
                    //need to handle "Partial success"
                    if (e.Message == "Partial success") {
                        _deviceInfo.IsPartialSuccess = true;
                        _combinedOperId = null;
                    } else {
                        _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.ErrorDuringDeployment;
                        AdvanceTo(State.Error);
                        return;
                    }
                } catch (Exception e) {
                    ReportError(e, null, _deviceInfo.IP);
                    AdvanceTo(State.Error);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.CannotConnect;
                    return;
                }
                
                AdvanceTo(_combinedOperId.IsNothing() ? State.RbacDeployed : State.RbacDeploying);
                _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Pending;
                return;
            }
            /// <summary>
            /// Last step, from RbacDeployed: logs in, uploads the role-map file with overwrite, and
            /// finishes with Success or PartialSuccess, depending on the flag set while polling.
            /// </summary>
            public void DeployRoleMap() {
                if (_roleData == null) {
                    ReportError(new Exception("Unexpected: no role data given"), null, _deviceInfo.IP);
                    AdvanceTo(State.Error);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.UnexpectedError;
                    return;
                }
                try {
                    Login();
                } catch (Exception e) {
                    ReportError(e, null, _deviceInfo.IP);
                    return;
                }
                if (_cancelSource != null && _cancelSource.IsCancellationRequested) {
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Cancelled;
                    RaiseProgress(DeploymentProgress.Cancelled);
                    return;
                }

                _s2Time.Restart();
                try { 
                    var operResult = _svcDevConfig.importRoleInfoFile(new Stage2DeviceConfiguration.sessionTokenType() { Token = _loginSessionToken },
                                                          new importRoleInfoFile() {
                                                              FileName = _roleData.FullName,
                                                              MethodType = Stage2DeviceConfiguration.importMethodNameType.Overwrite
                                                          });
                    // This reply carries no operation id; anything other than OperationSuccess
                    // ends in Error.
                    _roleMapOperResult = operResult.Result.ToString();
                    if (operResult.Result != Stage2DeviceConfiguration.operationResultType.OperationSuccess) {
                        AdvanceTo(State.Error);
                        _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.ErrorDuringDeployment;
                        return;
                    }
                } catch (FaultException e) {
                    ReportError(e, null, _deviceInfo.IP);
                    AdvanceTo(State.Error);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.ErrorDuringDeployment;
                    return;
                } catch (OutOfMemoryException me) {
                    ReportError(me, null, _deviceInfo.IP);
                    AdvanceTo(State.Error);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.UnexpectedError;
                    return;
                } catch (Exception ex) {
                    ReportError(ex, null, _deviceInfo.IP);
                    AdvanceTo(State.Error);
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.CannotConnect;
                    return;
                }

                RaiseProgress(DeploymentProgress.Deployed);
                if (_deviceInfo.IsPartialSuccess) {
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.PartialSuccess;
                } else {
                    _deviceInfo.LastStatus = DeviceInfo.DeploymentStatus.Success;
                }
                AdvanceTo(State.Finished);
            }
            /// <summary>
            /// Any exception moves the machine to Error and is reported as the same "Undefined
            /// action" InvalidOperationException. This covers both a pair with no single table
            /// entry and an action that threw. The retry wrapper in PerformAction catches it.
            /// </summary>
            public void Process(Event e) {
                if (IsFinished) {
                    throw new InvalidOperationException("Machine is in final state.  No more events can be processed.");
                }
                try {
                    _machine.Where(me => me.current == _current && me.incoming == e).Single().action(this);
                } catch (Exception) {
                    AdvanceTo(State.Error);
                    throw new InvalidOperationException(Utilities.FormatMe("Undefined action: [{0}, {1}]", _current.ToString(), e.ToString()));
                }
            }
            /// <summary>
            /// A string is written as a presence flag followed, when present, by BinaryWriter's
            /// length-prefixed text, so null and empty strings round-trip differently.
            /// </summary>
            private static void WriteString(BinaryWriter writer, string value) {
                writer.Write(value != null);
                if (value != null) {
                    writer.Write(value);
                }
            }
            private static string ReadString(BinaryReader reader) {
                return reader.ReadBoolean() ? reader.ReadString() : null;
            }
            /// <summary>
            /// Layout: Int32 state, then _combinedOperId and _roleMapOperResult as flagged strings.
            /// For example, RbacDeploying (1) with id "A" and no result gives 8 bytes: 01 00 00 00,
            /// 01, 01 41, 00.
            /// </summary>
            public byte[] ToBytes() {
                byte[] bytes = new byte[] { };
                using (var ms = new MemoryStream()) {
                    using (var writer = new BinaryWriter(ms)) {
                        writer.Write((int)_current);
                        WriteString(writer, _combinedOperId);
                        WriteString(writer, _roleMapOperResult);
                    }
                    // The writer has been disposed, so its data is flushed; ToArray still works on
                    // the closed MemoryStream.
                    bytes = ms.ToArray();
                }
                return bytes;
            }
            /// <summary>
            /// Reads the same layout into a new machine in the stored state, with no device,
            /// credentials, files or session; the caller must set these before running it. A
            /// truncated array throws EndOfStreamException.
            /// </summary>
            public static DeploymentStateMachine FromBytes(byte[] bytes) {
                using (var ms = new MemoryStream(bytes))
                using (var reader = new BinaryReader(ms)) {
                    var f = new DeploymentStateMachine();
                    f._current = (State)reader.ReadInt32();
                    f._combinedOperId = ReadString(reader);
                    f._roleMapOperResult = ReadString(reader);
                    f._s2Time = new System.Diagnostics.Stopwatch();
                    
                    return f;
                }
            }

            #endregion
        }

        
        /// <summary>
        /// Plain HTTP binding: the receive timeout is 5 % and the send timeout 95 % of the total,
        /// using integer division. With no extra setting that is 2460*5/100 = 123 s and 2460*95/100
        /// = 2337 s; with 100 extra it is 128 s and 2432 s. The int plus uint sum is a long, so it
        /// cannot overflow.
        /// </summary>
        private static readonly BasicHttpBinding _httpBinding = new BasicHttpBinding() {
            ReceiveTimeout  = TimeSpan.FromSeconds(((maxTimeout + _additionalTimeout) * 5) / 100),
            SendTimeout     = TimeSpan.FromSeconds(((maxTimeout + _additionalTimeout) * 95) / 100),
            MessageEncoding = WSMessageEncoding.Mtom,
            TransferMode    = TransferMode.Streamed,
            ReaderQuotas = {
                MaxDepth              = 32,
                MaxStringContentLength= 8192,
                MaxArrayLength        = 16384,
                MaxBytesPerRead       = 4096,
                MaxNameTableCharCount = 32768
            }
        };
        /// <summary>
        /// Transport-secured binding used when SSL is enabled: receives wait up to 2460 s plus the
        /// extra, and sends up to 3660 s plus the extra.
        /// </summary>
        private static readonly BasicHttpBinding _customBinding = new BasicHttpBinding() {
            Name                 = "OutPutmanagementCustomBinding",
            ReceiveTimeout       = TimeSpan.FromSeconds(maxTimeout + _additionalTimeout),
            SendTimeout          = TimeSpan.FromSeconds(3660 + _additionalTimeout),
            MessageEncoding      = WSMessageEncoding.Mtom,
            TextEncoding         = new System.Text.UTF8Encoding(),
            UseDefaultWebProxy   = true,
            ReaderQuotas = {
                MaxDepth              = 32,
                MaxStringContentLength= 8192,
                MaxArrayLength        = 16384,
                MaxBytesPerRead       = 4096,
                MaxNameTableCharCount = 32768
            },
            Security = {
                Mode              = BasicHttpSecurityMode.Transport,
                Transport = {
                    ClientCredentialType = HttpClientCredentialType.None,
                    ProxyCredentialType  = HttpProxyCredentialType.None,
                    Realm = ""
                },
                Message = {
                    ClientCredentialType = BasicHttpMessageCredentialType.UserName,
                    AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default
                }
            }
        };

        private FileInfo _roleMappingData;
        private FileInfo _combinedRbacData;
        private IProject _project;
        /// <summary>
        /// One machine per device, keyed by the caller's DeviceInfo objects; a duplicate device
        /// makes ToDictionary throw before any task starts.
        /// </summary>
        private Dictionary<DeviceInfo, DeploymentStateMachine> _devices;
        /// <summary>
        /// Non-null while a deployment or status query is pending; both entry points check it, and
        /// DestroyTask swaps it to null.
        /// </summary>
        private System.Threading.Tasks.Task _deploymentTask;
        private CancellationTokenSource _cancelTokenSrc;
        #region events
        public event NotifyDeployProgress Progress;
        public event NotifyDeployed Completed;
        #endregion

        /// <summary>
        /// Sends Next until the machine is final or the shared token is cancelled; Thread.Sleep(0)
        /// only yields the thread between steps.
        /// </summary>
        private void RunMachine(DeviceInfo deviceInfo, NetworkCredential creds) {
            DeploymentStateMachine m = _devices[deviceInfo];
            while (_cancelTokenSrc.IsCancellationRequested == false && m.IsFinished == false) {
                m.Process(DeploymentStateMachine.Event.Next);
                Thread.Sleep(0);
            }
            // When cancellation stopped the loop, one Cancel event is sent. From Initial it ends
            // in Cancelled; from the two RBAC states it runs the usual step, which returns on the
            // token and leaves the state resumable. The device is shown as Cancelled either way.
            if (m.IsFinished == false) {
                m.Process(DeploymentStateMachine.Event.Cancel);
                deviceInfo.LastStatus     = DeviceInfo.DeploymentStatus.Cancelled;
                deviceInfo.CurrentProgress = DeploymentProgress.Cancelled;
            }
        }
        /// <summary>
        /// Exports the project's role map to "&lt;project name&gt;.rolemap.xml" in the temp folder;
        /// every device's machine gets this one file.
        /// </summary>
        private FileInfo PrepareRoleMappingData() {
            string filePath = Path.GetTempPath() + @"\" + Path.GetFileNameWithoutExtension(_project.FilePath) + ".rolemap.xml";
            IExport exporter   = BusinessLogicFactory.GetExporter();
            FileInfo fileData  = new FileInfo(filePath);
            exporter.ExportRoleMap(_project, fileData);
            return fileData;
        }
        /// <summary>
        /// Exports the combined RBAC data to "&lt;project name&gt;.rbac.xml" in the temp folder,
        /// passing DeployCounters to the exporter.
        /// </summary>
        private FileInfo PrepareCombinedRbacData() {
            string filePath = Path.GetTempPath() + @"\" + Path.GetFileNameWithoutExtension(_project.FilePath) + ".rbac.xml";
            IExport exporter   = BusinessLogicFactory.GetExporter();
            FileInfo fileData  = new FileInfo(filePath);
            exporter.ExportCombined(_project, fileData, DeployCounters);
            return fileData;
        }
        /// <summary>
        /// Runs action for every device under a retry wrapper and raises Completed once for each
        /// device that was not skipped by cancellation.
        /// </summary>
        private void PerformAction(Action<DeviceInfo, NetworkCredential> action, NetworkCredential creds, int numRetries, CancellationTokenSource cancelSrc) {

            if (_devices == null) {
                throw new InvalidOperationException("_devices is NULL");
            }
            
            if (action == null) {
                throw new ArgumentNullException("action");
            }

            // Makes up to numRetries attempts; a success clears the collected exceptions and
            // stops. Completed gets null after a success, or else an array with numRetries slots,
            // one per failed attempt: with 3 retries and three failures, all three slots are
            // filled. With numRetries of 0 no attempt runs and Completed gets null.
            Action<DeviceInfo, NetworkCredential> actionWithRetries = ((di, cr) => {
                Exception[] exceptions = null;
                for (int i = 0; i < numRetries; ++i) {
                    try {
                        // Cancellation ends the attempts without raising Completed for this
                        // device.
                        if (cancelSrc.IsCancellationRequested == true) {
                            return;
                        }
                        action(di, cr);
                        exceptions = null;
                    } catch (Exception e) {
                        if (exceptions == null) {
                            exceptions = new Exception[numRetries];
                        }
                        exceptions[i] = e;
                        continue;
                    }
                    break;  // If no exception thrown out... break here and return
                }
                
                // Fire and forget, don't await for the result
                if (Completed != null) {
                    // Completed runs on its own task and is not awaited.
                    Task.Factory.StartNew(() => Completed(di, exceptions));
                }

            });

            // Deploy device RBAC content with retries if necessary
            Action<DeviceInfo> actionAndNotify = (di => actionWithRetries(di, creds));
            _devices.Keys.ForEach(actionAndNotify, true);
            // Devices whose machines are still not final get the cancel notifications after all
            // actions have returned.
            if (cancelSrc.IsCancellationRequested == true) {
                nfyCancelAll();
            }
        }

        /// <summary>
        /// Marks every device whose machine is not final as Cancelling and then Cancelled, and
        /// raises Progress for both on the calling thread.
        /// </summary>
        private void nfyCancelAll() {
            _devices.Where(kv => kv.Value.IsFinished == false)
                    .Select(kv => kv.Key)
                    .ForEach(di => {
                                 di.CurrentProgress = DeploymentProgress.Cancelling;
                                 di.CurrentProgress = DeploymentProgress.Cancelled;
                                 if (Progress != null) {
                                     Progress(di, DeploymentProgress.Cancelling);
                                     Progress(di, DeploymentProgress.Cancelled);
                                 }
                             }, true);
        }

        /// <summary>
        /// Exports the two data files once and hands the same FileInfo objects to every machine,
        /// checking for cancellation between stages. An early return leaves the files unset, and
        /// PerformAction then stops at its own cancellation check.
        /// </summary>
        private void PrepareForDeployment() {
            // Prepare RBAC mapping varies by devices
            _devices.Keys.ForEach(di => {
                                      // Clearing DeviceContext here loses nothing, because
                                      // QueryDeploymentStatusAsync has already read it into the
                                      // machines before the task starts.
                                      di.DeviceContext   = null;
                                      di.CurrentProgress = DeploymentProgress.Composing;
                                      if (Progress != null) Progress(di, DeploymentProgress.Composing);
                                  }, true); // perform parallel for each device!
            if (_cancelTokenSrc.IsCancellationRequested == true) {
                nfyCancelAll();
                return;
            }
            // Prepare RBAC content
            _combinedRbacData = PrepareCombinedRbacData();
            if (_cancelTokenSrc.IsCancellationRequested == true) {
                nfyCancelAll();
                return;
            }
            // Prepare Role mapping content
            _roleMappingData = PrepareRoleMappingData();
            if (_cancelTokenSrc.IsCancellationRequested == true) {
                nfyCancelAll();
                return;
            }
            // Set RBAC and Role mapping content to each device
            _devices.Keys.ForEach(di => {
                                      DeploymentStateMachine m = _devices[di];
                                      m.RbacData               = _combinedRbacData;
                                      m.RoleData               = _roleMappingData;
                                      di.CurrentProgress       = DeploymentProgress.Composed;
                                      if (Progress != null) Progress(di, DeploymentProgress.Composed);
                                  }, true); // perform parallel for each device!
            if (_cancelTokenSrc.IsCancellationRequested == true) {
                nfyCancelAll();
            }
        }

        // Finished routine for before next action: release the task object
        private void DestroyTask() {
            Task t = null;
            // Takes the task out of _deploymentTask atomically, so only one caller acts on it and
            // new requests are accepted again.
            t = Interlocked.Exchange(ref _deploymentTask, t);
            if (t != null) {
                // Inside the task itself it cannot wait on itself, so disposal is chained to its
                // completion.
                if (t.Id == Task.CurrentId) {
                    // Dispose the task once it is finished
                    t.ContinueWith((nst) => nst.Dispose());
                } else {
                    // From outside, it cancels the token and waits up to 2460*1000+2000 =
                    // 2,462,000 ms, disposing the task only if it ended in that time.
                    _cancelTokenSrc.Cancel();
                    if (t.Wait(maxTimeout * 1000 + 2000)) // wait for a bit before giving up.  If the task is REALLY long, then it'll keep going.
                        t.Dispose();    // remove the finished task
                }
            }
        }
        /// <summary>
        /// Starts a new deployment: checks the device list, refuses while a task is pending,
        /// creates a fresh machine in Initial for each device, and runs preparation and the
        /// machines on one background task. numRetries is not range-checked here.
        /// </summary>
        public void DeployProjectAsync(IEnumerable<DeviceInfo> devices, NetworkCredential creds, IProject project, int numRetries) {
            if (devices == null) {
                throw new ArgumentNullException("devices");
            }

            if (_deploymentTask != null) {  // if busy, don't accept new deployment request
                throw new InvalidOperationException("Deployment operation pending.  Cancel first.");
            }

            _project = project;
            _cancelTokenSrc = new CancellationTokenSource(); // Setup cancellation token
            // Each machine keeps the delegate held by Progress at this moment, so handlers added
            // later reach PrepareForDeployment and nfyCancelAll but not the machines' own progress
            // reports.
            _devices        = devices.ToDictionary(di => di, 
                                                   di => new DeploymentStateMachine() {
                                                       CancellationSource    = _cancelTokenSrc,
                                                       Credentials           = creds, 
                                                       DeviceInfo            = di, 
                                                       ProgressReportingEvent= Progress
                                                   });

            // Passing the token means a cancel issued before the task starts keeps the body from
            // running.
            _deploymentTask = Task.Factory.StartNew(() => {
                                                        try {
                                                            PrepareForDeployment();
                                                            PerformAction(RunMachine, creds, numRetries, _cancelTokenSrc);
                                                        } catch (Exception) {
                                                            // Any exception escaping preparation or
                                                            // PerformAction is shown as cancellation of all
                                                            // unfinished devices; DestroyTask then runs inside
                                                            // the task and clears _deploymentTask.
                                                            nfyCancelAll();
                                                        }
                                                        DestroyTask();
                                                    }, _cancelTokenSrc.Token);
        }
        /// <summary>
        /// Resumes machines saved by Suspend. Each DeviceInfo must carry a DeviceContext, and a
        /// missing one throws on the calling thread while the dictionary is built. Unlike
        /// DeployProjectAsync, a busy instance returns silently.
        /// </summary>
        public void QueryDeploymentStatusAsync(IEnumerable<DeviceInfo> devices, NetworkCredential creds, IProject project, Func<bool> cont = null, int numRetries = 1) {
            if (devices == null) {
                throw new ArgumentNullException("devices");
            } else if (creds == null) {
                throw new ArgumentNullException("creds");
            } else if (project == null) {
                throw new ArgumentNullException("project");
            } else if (numRetries < 1) {
                throw new ArgumentException(Utilities.FormatMe("number of retries out of range: {0}", numRetries));
            }

            if (_deploymentTask != null) {  // if busy, don't accept new deployment request
                return;
            }

            _project = project;
            _cancelTokenSrc = new CancellationTokenSource(); // Setup cancellation token
            _devices        = devices.ToDictionary(di => di, di => {
                                                                if (di.DeviceContext == null) {
                                                                    throw new InvalidOperationException("Invalid device context detected.  DeviceInfo not properly serialized");
                                                                }
                                                                var machine = DeploymentStateMachine.FromBytes(di.DeviceContext);
                                                                machine.CancellationSource = _cancelTokenSrc;
                                                                machine.Credentials        = creds;
                                                                machine.DeviceInfo         = di;
                                                                machine.ProgressReportingEvent = Progress;
                                                                return machine;
                                                            });
            _deploymentTask = Task.Factory.StartNew(() => {
                                                        try {
                                                            PrepareForDeployment();

                                                            // cont is asked once before the devices and again
                                                            // for each device. &= does not short-circuit, so
                                                            // cont keeps being called, but once it has returned
                                                            // false no later device is run.
                                                            var contQuery = (cont != null) ? cont() : true;

                                                            PerformAction((di, cr) => {
                                                                              contQuery &= ((cont != null) ? cont() : true);
                                                                              if (contQuery) {
                                                                                  RunMachine(di, cr);
                                                                              }
                                                                          }, creds, numRetries, _cancelTokenSrc);
                                                        } catch (Exception) {
                                                            nfyCancelAll();
                                                        }
                                                        DestroyTask();
                                                    }, _cancelTokenSrc.Token);
        }
        /// <summary>
        /// Returns false when there is no task or it is not in the Running state, for example while
        /// it is still scheduled; otherwise it cancels and waits through DestroyTask.
        /// </summary>
        public bool CancelDeployment() {
            // Filter if nothing are in the right states
            if ((_deploymentTask == null) || (_deploymentTask.Status != TaskStatus.Running)) {
                return false;
            }
            DestroyTask();
            return true;
        }
        /// <summary>
        /// Stops the running task, then saves each machine's state into its
        /// DeviceInfo.DeviceContext with ToBytes, for QueryDeploymentStatusAsync to restore.
        /// </summary>
        public void Suspend() {
            DestroyTask();
            if (_devices != null) {
                _devices.ForEach(d => {
                                    if (d.Value != null) {
                                        d.Key.DeviceContext = d.Value.ToBytes();
                                        // Stopping marked it Cancelled; a machine not in a final state
                                        // can be resumed by QueryDeploymentStatusAsync, so it is pending.
                                        if (d.Value.IsFinished == false) {
                                            d.Key.LastStatus = DeviceInfo.DeploymentStatus.Pending;
                                        }
                                    }
                                 }, true);
            }
        }

        /// <summary>
        /// Passed to the exporter when the combined RBAC file is built.
        /// </summary>
        public bool DeployCounters { get; set; }

        /// <summary>
        /// Cancels and waits for the task first, then disposes the token and deletes the exported
        /// files unless debug mode is on; failures to delete are ignored.
        /// </summary>
        public void Dispose() {
            DestroyTask();
            // Release managed resources
            if (_cancelTokenSrc != null) {
                _cancelTokenSrc.Dispose();
                _cancelTokenSrc = null;
            }
            if (_combinedRbacData != null) {
                try {
                    if (IsDebugEnabled == false) {
                        _combinedRbacData.Delete();         // The 'writemode' of the file will be released after this method return
                    }
                } catch (Exception) {/* ignored */}
                _combinedRbacData = null;
            }
            if (_roleMappingData != null) {
                try {
                    if (IsDebugEnabled == false) {
                        _roleMappingData.Delete();          // The 'writemode' of the file will be released after this method return
                    }
                } catch (Exception) {/* ignored */}
                _roleMappingData = null;
            }
            _project = null;
            _devices = null;
        }
    }
}
