/*
 * Runs one device session over either a Telnet or an RS232 transport and sits between registered
 * components and the device. Components that share the command processor ID put requests into a
 * two-level priority queue. SendMessage adds a carriage return if missing and writes each message
 * to the active transport. DataReceived buffers incoming bytes under a mutex and splits them at
 * the prompt terminator. It then parses each reply, passes it to every component and matches it
 * against the last sent message. The first recognized reply after a start marks the session as
 * communicating, and it becomes initialized once every component reports initialized. Configure
 * must run before Connect, because Connect does nothing until RegisterMe has set IsReady.
 */
using System;
using System.Collections.Generic;
using CCI_Library;
using Crestron.SimplSharp;				// For Basic SIMPL# Classes
using TelroVo.LornedexPro2_Support;
using TelroVo.Comm;
using TelroVo.CCI_Support;

namespace TelroVo
{
	public class LornedexPro2 : ICommUtil, IMainProcess, IGoodResponse, IComponentListener, ITCPTransportListener, ITransportListener, IRS232Listener
	{
		#region Constants

		/// <summary>
		/// Heartbeat interval in milliseconds, returned by GetHeartbeatTime; 30000 is 30 seconds.
		/// </summary>
		private const int HEARTBEAT_TIME = 30000;
		/// <summary>
		/// Response timeout in milliseconds, returned by GetResponseTime.
		/// </summary>
		private const int RESPONSE_TIME = 5000;
		private const int BUFFERSIZE = 1024;
		/// <summary>
		/// Queue index for requests enqueued with Priority true.
		/// </summary>
		private const int CMD_QUEUE = 0;
		/// <summary>
		/// Queue index for heartbeats, Poll traffic and every non-priority Enqueue.
		/// </summary>
		private const int POLL_QUEUE = 1;
		/// <summary>
		/// Prompt that ends each device reply; DataReceived removes it along with the reply, so
		/// five characters are deleted past each message.
		/// </summary>
		private const string TERMINIATOR = "\r\n=> ";
		/// <summary>
		/// Heartbeat payload is a lone carriage return. SendMessage sees it already ends in 13 and
		/// adds nothing. ProcessResponse recognizes the heartbeat reply by comparing the request
		/// text with this string.
		/// </summary>
		private const string HEARTBEAT = "\r";

		#endregion

		#region Events

        public StringCallback SendDebug { get; set; }

        /// <summary>
        /// Raised with the new state on every TCP connect status change.
        /// </summary>
        public IntegerCallback ClientSocketStatus { get; set; }

		/// <summary>
		/// Raised only when the initialized flag actually changes value.
		/// </summary>
		public IntegerCallback OnInitializeChange { get; set; }

		/// <summary>
		/// Raised only when the communicating flag actually changes value.
		/// </summary>
		public IntegerCallback OnCommunicatingChange { get; set; }

        /// <summary>
        /// Carries outgoing serial text that the RS232 transport hands to ToDevice.
        /// </summary>
        public StringCallback OnRS232Transmit { get; set; }

		#endregion

		#region Properties

		/// <summary>
		/// Queue and timer engine; it is constructed with this object so that it can call back
		/// through ICommUtil.
		/// </summary>
		private PriorityCommUtil<MessageBundle> myCommManager = null;
		
		/// <summary>
		/// Holds received bytes until a full terminator arrives. It is cleared on Disconnect and on
		/// every connect status change, so a partial reply never carries over into a new
		/// connection.
		/// </summary>
		private ByteBuffer myBuffer = null;

		/// <summary>
		/// Last message written. DataReceived offers the next recognized reply to its sender and
		/// clears it once that sender accepts the reply.
		/// </summary>
		private MessageBundle sentMsg = null;
		
		private bool communicating = false;
		
		private bool initialized = false;
		
		/// <summary>
		/// Stops GetInitialized from fanning out twice. It is cleared on Disconnect, when
		/// communicating changes and when initialization completes.
		/// </summary>
		private bool initializing = false;

		private string myUsername = string.Empty;

		private string myPassword = string.Empty;

        /// <summary>
        /// Configure indexes this list with Type, so the constructor's insertion order sets the
        /// mapping: 0 is Telnet and 1 is RS232.
        /// </summary>
        private List<ITransport> myTransports = null;
		
		private ITransport myActiveTransport = null; 
		
		/// <summary>
		/// Key under which ComponentUtil groups components; it is also reported as this listener's
		/// ID.
		/// </summary>
		private ushort myCommandProcessorID = 0;

		private bool IsReady = false;

		/// <summary>
		/// One-shot 15-second timer; it is non-null only while pending.
		/// </summary>
		private CTimer myErrorReconnectTimer = null;

		/// <summary>
		/// True from Connect or Reconnect until Disconnect. It blocks a second start and lets
		/// ConnectStatusChange tell an unexpected drop apart from a requested one.
		/// </summary>
		private bool isRunning = false;

		/// <summary>
		/// Serializes DataReceived so concurrent chunks cannot interleave in myBuffer.
		/// </summary>
		private CMutex myLock = null;

		#endregion

        public LornedexPro2()
		{
			myCommManager = new PriorityCommUtil<MessageBundle>(this);
			myBuffer = new ByteBuffer();
            myTransports = new List<ITransport>();
            myTransports.Add(new TelnetTransportComm());
            myTransports.Add(new RS232TransportComm(this));
			myLock = new CMutex();
		}

		#region Methods

		private void Debug(string msg)
		{            
            if (SendDebug != null)
                SendDebug("LornedexPro2:" +  myCommandProcessorID + "[ " + msg + " ]");
		}
		
		/// <summary>
		/// Clearing initializing on every change lets a new session run GetInitialized again.
		/// </summary>
		private void setIsCommunicating(bool state)
		{		
			if(this.communicating != state)
			{
				this.communicating = state;
				this.initializing = false;

                if (OnCommunicatingChange != null)
					OnCommunicatingChange(state.ToCrestronBool());
			}
		}
		
		/// <summary>
		/// Going false calls Reinitialize on each component so that they must initialize again.
		/// Going true refreshes them all. The callback fires after either action.
		/// </summary>
		private void setIsInitialized(bool state)
		{
			if(this.initialized != state)
			{
				this.initialized = state;

				if(state == false)
				{
					List<Component> myList = ComponentUtil.GetComponents(myCommandProcessorID);
					foreach (Component c in myList)
					{
						c.Reinitialize();
					}
				}
				if(state == true)
				{
					this.initializing = false;
					Refresh();
				}
                if (OnInitializeChange != null)
					OnInitializeChange(state.ToCrestronBool());
			}	
		}

		private void RegisterMe()
		{
			ComponentUtil.RegisterComponentListener(this);
			IsReady = true;
		}

        /// <summary>
        /// Every recognized reply goes to every component, whichever one sent the request.
        /// </summary>
        private void ProcessSubscription(ResponseMsg Msg)
		{
			List<Component> myList = ComponentUtil.GetComponents(myCommandProcessorID);
			foreach (Component c in myList)
			{
				c.ProcessSubscription(Msg);
			}
		}

		private void Refresh()
		{
			List<Component> myList = ComponentUtil.GetComponents(myCommandProcessorID);
			foreach (Component c in myList)
			{
				c.Refresh();
			}
		}


        #endregion

        #region Interface Methods

		/// <summary>
		/// Send connect command to Transport
		/// </summary>
		public void Connect()
		{									
			// For a TCP transport only the socket is opened here; the queue starts later, on the
			// first parsed reply. Any other transport starts the queue at once.
			if (IsReady)
			{
				if (isRunning == false)
				{
					isRunning = true;
                    if (myActiveTransport is ITCPTransport)
					{
                        ITCPTransport tcpTransport = (ITCPTransport)myActiveTransport;
						if (tcpTransport.IsConnected() == false)
							tcpTransport.Connect();
					}
					else if (myActiveTransport != null)
						myCommManager.Start();
				}
			}
		}

		/// <summary>
		/// Order matters: timers stop and the socket closes before the queue stops. Clearing
		/// isRunning first means the resulting ConnectStatusChange(false) does not schedule a
		/// reconnect. No reconnect is scheduled here; Strikeout and the error paths add one
		/// themselves.
		/// </summary>
		public void Disconnect()
		{
			isRunning = false;
			StopErrorReconnnectTimer();
            if (myActiveTransport is ITCPTransport)
                ((ITCPTransport)myActiveTransport).Disconnect();
			myBuffer.Clear();
			myCommManager.Stop();
			initializing = false;
			setIsCommunicating(false);
			setIsInitialized(false);
		}

		/// <summary>
		/// Enabling auto-initialize while communicating but not yet initialized starts
		/// initialization immediately.
		/// </summary>
		public void Initialize(ushort state)
		{
			myCommManager.AutoInitialize = CrestronSimplPlusHelper.FromCrestronBool(state);
			
			if(myCommManager.AutoInitialize && communicating && !initialized)
				this.GetInitialized();
		}

		/// <summary>
		/// A Type outside the list keeps the previously chosen transport. Registering as a
		/// component listener at the end is what allows Connect to act.
		/// </summary>
		public void Configure(ushort Type, ushort CommandProcessorID, string IPAddress, string Username, string Password)
		{      
			myUsername = Username;
			myPassword = Password;
            if (Type < myTransports.Count)
                myActiveTransport = myTransports[Type];
			myCommandProcessorID = CommandProcessorID;
			myActiveTransport.Configure(this, Username, Password);
            if (myActiveTransport is ITCPTransport)
                ((ITCPTransport)myActiveTransport).SetIPAddress(IPAddress);
			RegisterMe();
			Debug("MyComponentCount:" + ComponentUtil.GetComponents(myCommandProcessorID).Count);
		}

        /// <summary>
        /// Feeds serial input into the RS232 transport and is ignored for any other transport.
        /// </summary>
        public void RS232Response(String msg)
        {
            if (myActiveTransport is IRS232Transport)
                ((IRS232Transport)myActiveTransport).FromDevice(msg);            
        }

		#endregion

		#region High Level Functions
	    /// <summary>
	    /// An exception from one component skips the components after it and is only logged.
	    /// </summary>
	    public void Poll()
	    {
		    try
		    {
				List<Component> myList = ComponentUtil.GetComponents(myCommandProcessorID);
				foreach (Component c in myList)
				{
					c.Poll();
				}
            }
            catch (Exception e)
            {
                Debug("Poll.Exception:" + e.Message);
            }
        }

		/// <summary>
		/// A second call while the timer is pending has no effect.
		/// </summary>
		private void StartErrorReconnnectTimer()
		{
			// start reconnect timer
			if (myErrorReconnectTimer == null)
			{
				myErrorReconnectTimer = new CTimer(ErrorReconnnectEvent, 15000);
			}
		}

		private void StopErrorReconnnectTimer()
		{
			if (myErrorReconnectTimer != null)
			{
				myErrorReconnectTimer.Dispose();
				myErrorReconnectTimer = null;
			}
		}

		/// <summary>
		/// Fires only if neither a TCP connect nor a first recognized reply stopped the timer
		/// within 15 seconds of Reconnect; it tears down and schedules another attempt.
		/// </summary>
		private void ErrorReconnnectEvent(object sender)
		{
			StopErrorReconnnectTimer();
			this.Disconnect();
			myCommManager.StartReconnectionTimer();
		}
		#endregion

        #region ICommUtil Members

		/// <summary>
		/// Only logs; sentMsg is left as it was.
		/// </summary>
		void ICommUtil.FailedResponse()
		{        
            Debug("FailedResponse: " + this.sentMsg);
			Debug("FailedResponse.QueueSize: " + myCommManager.QueueSize());
            if (sentMsg != null)
            {
                Debug("FailedResponse: " + sentMsg.sender);
                Debug("FailedResponse: " + sentMsg.message);
            }
		}

		int ICommUtil.GetHeartbeatTime()
		{
			return HEARTBEAT_TIME;
		}
		
		/// <summary>
		/// Asks each component once per session, since initializing stays true until a reset clears
		/// it.
		/// </summary>
		public void GetInitialized()
		{
			if(initializing == false)
			{
				initializing = true;
				List<Component> myList = ComponentUtil.GetComponents(myCommandProcessorID);
				foreach (Component c in myList)
				{
					c.GetInitialized();
				}
			}
		}
		
		int ICommUtil.GetResponseTime()
		{
			return RESPONSE_TIME;
		}
		
		/// <summary>
		/// False while not communicating. Otherwise it is true only if every component reports
		/// initialized, so an empty component list counts as initialized.
		/// </summary>
		public bool IsInitialized()
		{
			if(communicating == false)
			{
				return false;
			}
			else
			{
				List<Component> myList = ComponentUtil.GetComponents(myCommandProcessorID);
				foreach (Component c in myList)
				{
					if(c.IsInitialized() == false)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Called when reconnect timer expires for TCP transport
		/// </summary>
		void ICommUtil.Reconnect()
		{
			if (isRunning == false && myActiveTransport != null)
			{
				isRunning = true;
				StartErrorReconnnectTimer();
                if (myActiveTransport is ITCPTransport)
                    ((ITCPTransport)myActiveTransport).Connect();
				else if (myActiveTransport != null)
					myCommManager.Start();
			}
		}

		/// <summary>
		/// Heartbeats go only to the poll queue with this object as sender, so their replies reach
		/// ProcessResponse.
		/// </summary>
		public void SendHeartbeat()
		{	
			if(myCommManager.IsReady())
			{				
				ByteBuffer heartbeat = new ByteBuffer();
				heartbeat.Append(StringUtil.toByteArray(HEARTBEAT));
				myCommManager.Enqueue(new MessageBundle(this, heartbeat), POLL_QUEUE);
			}
		}
		
		/// <summary>
		/// Records sentMsg before writing so that the reply can be matched. Appending 13 changes
		/// the bundle's own buffer; for example, "STATUS" is sent as "STATUS\r". Objects that are
		/// not a MessageBundle, or a call with no active transport, are ignored.
		/// </summary>
		public void SendMessage(Object message)
		{            
            try
            {
                if ((message is MessageBundle) && (myActiveTransport != null))
                {
                    sentMsg = (MessageBundle)message;
                    
                    if (!sentMsg.message.EndsWith(13))
                        sentMsg.message.Append(13);
                    Debug("Sender: " + sentMsg.sender.ToString());
                    Debug("SendMessage: " + sentMsg.message.ToString());
                    myActiveTransport.SendMessage(sentMsg.message.ToArray(), sentMsg.message.Length());

                }
            }
            catch (Exception e)
            {
                Debug("SendMessage.Exception: " + e.Message);
            }
		}
		
		/// <summary>
		/// Same teardown as the error timer: disconnect, then schedule a reconnection.
		/// </summary>
		public void Strikeout()
		{
			Debug("Strikeout");
			this.Disconnect();
			myCommManager.StartReconnectionTimer();
		}
		
		public void sendTrace(string msg)
		{
			Debug(msg);
		}
        
        #endregion

        #region IMainProcess Members

        /// <summary>
        /// This object is the sender only for heartbeats, so only heartbeat replies are handled.
        /// </summary>
        void IMainProcess.ProcessResponse(ByteBuffer requestMsg, ResponseMsg response)
		{						
			if ((requestMsg != null) && requestMsg.ToString().Equals(HEARTBEAT))
			{
                Debug("Heartbeat Received!");
				myCommManager.ReceivedHeartbeat();
			}
		}
		
		#endregion

        #region IGoodResponse Members

        /// <summary>
        /// Any recognized reply is accepted as the heartbeat answer.
        /// </summary>
        bool IGoodResponse.IsGoodResponse(ResponseMsg response)
		{
            return true;
		}
		
		
		#endregion

        #region IComponentListener Members

		ushort IComponentListener.ComponentListenerID
		{
			get
			{
				return this.myCommandProcessorID;
			}
		}
		
		void IComponentListener.Enqueue(IMainProcessListener sender, ByteBuffer request)
		{
			try 
			{
				myCommManager.Enqueue(new MessageBundle(sender, request), POLL_QUEUE);
			}
			catch (Exception e)
			{
				Debug("Enqueue.Exception: " + e.Message);
			}
		}
		
		void IComponentListener.Enqueue(IMainProcessListener sender, ByteBuffer request, bool Priority)
		{				
			try 
			{
				if (Priority == true)
					myCommManager.Enqueue(new MessageBundle(sender, request), CMD_QUEUE);
				else
					myCommManager.Enqueue(new MessageBundle(sender, request), POLL_QUEUE);
			}
			catch (Exception e)
			{
				Debug("Enqueue.Exception: " + e.Message);
			}
		}

		void IComponentListener.Debug(string msg)
		{
            Debug("IComponentListener.Debug: " + msg);
		}
		
		#endregion

        #region ITCPTransportListener Members

		/// <summary>
		/// An unexpected drop, while still running, tears down and schedules a reconnect. A
		/// successful connect cancels both reconnect timers.
		/// </summary>
		void ITCPTransportListener.ConnectStatusChange(bool State)
		{
			myBuffer.Clear();
			Debug(String.Format("ConnectStatusChange: {0}", State));

			// process unexpected disconnect
			if( isRunning && (State == false))
            {
                Disconnect();
				myCommManager.StartReconnectionTimer();
            }

			if(State == true)
			{
				myCommManager.StopReconnectionTimer();
				StopErrorReconnnectTimer();
			}
            if (ClientSocketStatus != null)
                ClientSocketStatus(State.ToCrestronBool());
		}

		void ITCPTransportListener.Error(string ErrorMessage)
		{
			Debug(String.Format("Error: {0}", ErrorMessage));
		}
		
		#endregion

        #region ITransportListener Members

		/// <summary>
		/// Example: a buffer holding "OK\r\n=&gt; PA" gives index 2. "OK" is extracted and 7 bytes
		/// are deleted, so "PA" waits for the next chunk. The loop handles several replies that
		/// arrive in one chunk.
		/// </summary>
		void ITransportListener.DataReceived(byte[] Data, int ByteCount)
		{            
			try
			{
				myLock.WaitForMutex();
				myBuffer.Append(Data, ByteCount);	
								
				int index = -1;

				while( (index = myBuffer.IndexOf(TERMINIATOR)) >= 0)
				{
					ByteBuffer msg = myBuffer.SubByteBuffer(0, index);
					myBuffer.Delete(0, index + TERMINIATOR.Length);
					
					string _msgString = msg.ToString();
                    
                    ResponseMsg _responseMsg = ParserUtil.ParseResponse(_msgString);

                    if (_responseMsg != null && (_responseMsg.Type != ResponseMessageType.UNKNOWN))
                    {
                        Debug(_responseMsg.ToString());
                        ProcessSubscription(_responseMsg);

                        // If the sender rejects the reply, sentMsg stays pending and GoodResponse
                        // is not signalled.
                        if (sentMsg != null && sentMsg.sender.IsGoodResponse(_responseMsg))
                        {
                            Debug("Good Response: " + msg.ToString());
                            sentMsg.sender.ProcessResponse(sentMsg.message, _responseMsg);

                            if (initialized == false && IsInitialized())
                                setIsInitialized(true);
                            
                            sentMsg = null;
                            myCommManager.GoodResponse();
                        }
                        // If we reconnect, and are not initialized, force initialization
                        // and restart communication. Since Telnet doesn't offer a connect
                        // event.

                        if (!communicating)
                        {
                            StopErrorReconnnectTimer();
                            myCommManager.Start();
                            setIsCommunicating(true);
                            // This only has an effect if initialized was still true; in that case
                            // the components are reset for the new session.
                            setIsInitialized(false);
                        
                            // Promotes at once when all components already report initialized, for
                            // example when there are none.
                            if (initialized == false && IsInitialized())
                                setIsInitialized(true);                        
                        }
                    }
                    else
                        Debug("Unknown Response: " + _msgString);
                }
			}
			catch (Exception e)
			{
				Debug(String.Format("DataReceived.Exception: {0}", e.Message));
			}			
			finally
			{
				myLock.ReleaseMutex();
			}
		}
        #endregion
        #region IRS232Listener Members

        /// <summary>
        /// The RS232 transport calls this to push serial text out through OnRS232Transmit.
        /// </summary>
        void IRS232Listener.ToDevice(string msg)
        {
            if (OnRS232Transmit != null)
                OnRS232Transmit(msg);
        }

        #endregion
    }
}
