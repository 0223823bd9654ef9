/*
 * Receives Parse push notifications, builds messages for them through an injected factory, and
 * holds one pending message until it can be shown. Init must run first: it creates the message
 * lists, starts with messages postponed, initializes the Parse client, and hooks user changes and
 * push events. Each push passes through ParsePush_ParsePushNotificationReceived, then AddMessage,
 * then EvaluateMessage. Turning PostponeMessages off runs EvaluateMessage again, so a held message
 * is then displayed or executed.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using App.Core;
using App.Core.Debug;

using Parse;

using App.Core.ViewModel;



namespace App.Core.Notification
{
	public class NotificationManager
	{
		protected IMessageFactory _messageFactory{get;set;}
		/// <summary>
		/// Only one message is held, and a new push replaces any message not yet handled.
		/// </summary>
		protected Message _pendingMessage { get;set; }
		protected bool _postponeMessages { get;set; }

		public bool PostponeMessages {
			get { 
				return _postponeMessages;
			}
			set {
				// Only a change to false triggers evaluation, which releases whatever was held
				// while messages were postponed.
				if (value != _postponeMessages) {
					_postponeMessages = value;
					if (!_postponeMessages) {
						this.EvaluateMessage ();
					}
				}
			}
		}

		private static NotificationManager _instance;
		/// <summary>
		/// Created on first read, but Init must still be called on it before pushes are handled.
		/// </summary>
		public static NotificationManager Instance {
			get { 
				if (_instance == null) {
					_instance = new NotificationManager ();
				}
				return _instance; 
			}
			protected set {
				_instance = value;
			}
		}

		protected bool _foreground = false;
		public bool Foreground{
			get {
				return _foreground;
			}
			set {
				if (value != _foreground) {
					_foreground = value;
				}
			}
		}

		protected List<string> _challengesMessages;
		protected List<string> _resultMessages;


		protected IConfigNotification _config;

		public NotificationManager ()
		{
		}

		public  void Init(IMessageFactory messageFactory){

			this._challengesMessages = new List<string>();
			this. _resultMessages = new List<string>();

			this._postponeMessages = true;
			this._messageFactory = messageFactory;

			this._config = (IConfigNotification)Ixsavik.Config.Instance<IConfigNotification> ();
			ParseClient.Initialize(_config.ParseApplicationId,_config.ParseDotNetKey);

			App.Core.Model.User.UserChanged += UpdateInstallation;

			ParsePush.ParsePushNotificationReceived+= ParsePush_ParsePushNotificationReceived;

		}

		public void UpdateInstallation(object sender,Core.Model.User user){
			App.Core.Debug.Log.Console ("Notifications: Installation updated");
			ParseInstallation parseInstallation = ParseInstallation.CurrentInstallation;
			// Each key is removed first so that Add sets it afresh for the new user.
			parseInstallation.Remove ("language");
			parseInstallation.Add ("language", user.GetLanguage());

			parseInstallation.Remove ("pb_user_hash");
			parseInstallation.Add ("pb_user_hash", user.HashedUser);

			parseInstallation.SaveAsync ();

		}

		public void Subscribe(){
			App.Core.Debug.Log.Console ("Notifications: Subscribing");
			ParseInstallation parseInstallation = ParseInstallation.CurrentInstallation;
			parseInstallation.Channels = new List<string> { string.Empty };
			parseInstallation.SaveAsync ();

		}

		public void EvaluateMessage(){


			if (_pendingMessage == null) {
				return;
			}
			App.Core.Debug.Log.Console(_pendingMessage.ToString ());

			var message = _pendingMessage;


			// A message not yet notified is notified and dropped at once, even while postponed.
			// Only a message already notified waits for postponement to end; it is then displayed,
			// or executed if it was already displayed.
			if (!message.DidNotify) {
				message.Notify();
				_pendingMessage = null;
				return;

			}

			if (_postponeMessages) {
				return;
			}

			if (!message.DidDisplay) {
				message.Display();
			} else if (!message.DidExecute) {
				message.Execute();
			}

			_pendingMessage = null;

		}

		protected void AddMessage(string type,string content,int badge = 0,bool didDisplay = false,bool didNotify= true,object payload=null){

			payload = payload??new object ();

			var message = this._messageFactory.CreateMessage (type);
			message.Content = content;
			message.Badge = badge;
			// Hands the live lists to the message, so later additions show through it until
			// ClearMessages swaps in new lists.
			message.ResultMessages = this._resultMessages;
			message.ChallengeMessages = this._challengesMessages;
			message.DidDisplay = didDisplay;
			message.Payload = payload;
			message.DidNotify = didNotify;
			_pendingMessage = message;
			EvaluateMessage ();

		}


		public void ParsePush_ParsePushNotificationReceived(object sender, ParsePushNotificationEventArgs e)
		{

			Console.WriteLine(e.StringPayload);
			Console.WriteLine(e.Payload);

			// Pushes without a payload dictionary or without a string alert are ignored.
			if (e.Payload == null) {
				return;
			}

			// Extract the notification data
			var alert = string.Empty;
			object temp=null;
			e.Payload.TryGetValue("alert", out temp);
			alert = temp as string;

			if(alert == null){
				return;
			}

			temp = null;
			var badgeString = string.Empty;
			var badge = 0;
			e.Payload.TryGetValue("badge", out temp);
			badgeString = Convert.ToString(temp);
			// A missing or non-numeric badge leaves badge at 0; for example "3" gives 3 and "x"
			// gives 0.
			int.TryParse (badgeString, out badge);

			temp = null;
			object payload = string.Empty;
			e.Payload.TryGetValue("payload", out temp);
			payload=temp;
			Console.WriteLine (payload);


			temp = null;
			var push_hash = string.Empty;
			e.Payload.TryGetValue("push_hash", out temp);
			push_hash = temp as string;

			temp = null;
			var type = string.Empty;
			e.Payload.TryGetValue("type", out temp);

			type = temp as string;

			// Only alerts that arrive in the background are collected, and only for the result and
			// challenge types.
			if (!this._foreground) {
				if (type == "result") {
					this._resultMessages.Add (alert);
				} else if(type == "challenge") {
					this._challengesMessages.Add (alert);
				}
			}

			// didNotify follows _foreground. In the foreground the message counts as already
			// notified and goes to display; in the background EvaluateMessage notifies it and
			// drops it.
			this.AddMessage(type,alert,badge,false,this._foreground,payload);

		}

		/// <summary>
		/// Replaces the lists rather than clearing them, so messages created earlier keep their old
		/// entries.
		/// </summary>
		public void ClearMessages(){
			this._resultMessages = new List<string> ();
			this._challengesMessages = new List<string> ();
		}

	}
}
