/*
 * Hosts an instrument in its own process. The constructor gets a remote factory proxy from the
 * given URI, publishes this process's factory type over a local TCP remoting channel, and hooks
 * the module's main form. run starts the form's message loop. The form's Load handler briefly
 * waits for a Loaded subscriber before raising it. Its Closed handler saves state through the
 * module, raises Closing and disposes everything. The four events use explicit delegate fields so
 * the class can test for subscribers and raise them itself.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Remoting.Activation;

using RaltaLia.Instruments;
using RaltaLia.AcqInterfaces;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms.TallaRel
{
    /// <summary>
    /// Summary description for TallaRel.
    /// </summary>
    public class TallaRel : LVInstrument
        , IDataTableEms, ISavingStateInstrument
    {
        #region Events

        /// <summary>
        /// Delegate.Combine with a null field returns just the new handler, and Remove yields null
        /// once the last handler is gone, which the null checks before each raise rely on.
        /// </summary>
        public event InstrumentClosingHandler Closing
        {
            add { m_Closing = (InstrumentClosingHandler)
                  System.Delegate.Combine(m_Closing, value); }
            remove { m_Closing = (InstrumentClosingHandler)
                 System.Delegate.Remove(m_Closing, value); }
        }

        public event InstrumentLoadedHandler Loaded
        {
            add { m_Loaded = (InstrumentLoadedHandler)
                  System.Delegate.Combine(m_Loaded, value); }
            remove { m_Loaded = (InstrumentLoadedHandler)
                 System.Delegate.Remove(m_Loaded, value); }
        }

        public event InstrumentSavingStateHandler SavingState
        {
            add { m_SavingState = (InstrumentSavingStateHandler)
                  System.Delegate.Combine(m_SavingState, value); }
            remove { m_SavingState = (InstrumentSavingStateHandler)
                 System.Delegate.Remove(m_SavingState, value); }
        }

        public event InstrumentSettingsForDataTableChangedHandler SettingsForDataTableChanged
        {
            add
            {
                mSettingsForDataTableChangedHandler = (InstrumentSettingsForDataTableChangedHandler)
                System.Delegate.Combine(mSettingsForDataTableChangedHandler, value);
            }
            remove
            {
                mSettingsForDataTableChangedHandler = (InstrumentSettingsForDataTableChangedHandler)
                 System.Delegate.Remove(mSettingsForDataTableChangedHandler, value);
            }
        }

        #endregion

        #region Member Variables
        InstrumentClosingHandler m_Closing = null;
        InstrumentLoadedHandler m_Loaded = null;
        InstrumentSavingStateHandler m_SavingState = null;
        InstrumentSettingsForDataTableChangedHandler mSettingsForDataTableChangedHandler = null;

        protected TallaRelModule module;

        /// <summary>
        /// Static, so GetApp resolves the type recorded by the most recently constructed instance.
        /// </summary>
        protected static Type scopeType;

        protected LVAppSettings appSettings;

        /// <summary>
        /// Caller-supplied index, echoed in every Closing and Loaded event argument so listeners
        /// can tell instances apart.
        /// </summary>
        private int instance = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Activator.GetObject only builds a proxy and does not contact the server until first use.
        /// InitRemoteService registers a channel with a fixed name, so a second construction in the
        /// same AppDomain fails at registration.
        /// </summary>
        public TallaRel(TallaRelModule scopeModule, string uri, string ahMainWnd, int index)
            : base((IFactory)Activator.GetObject(typeof(IFactory), uri), ahMainWnd)
        {
            // This is needed because LVAppMain needs to talk to this object
            // from another domain
            InitRemoteService(typeof(TallaRel), typeof(TallaRelFactory), scopeModule.ClientPort);

            instance = index;

            mMainForm = scopeModule.ModuleForm;

            module = scopeModule;

            scopeType = this.GetType();

            mSettings = new LVAppSettings();

            // These handlers only fire once run starts the message loop; Dispose detaches them
            // again.
            mMainForm.Closed += new EventHandler(OnMainFormClosing);
            mMainForm.Load += new EventHandler(OnMainFormLoading);

        }

        public override void Dispose()
        {
            // Removing a freshly created delegate works because delegate equality compares target
            // and method, not delegate instance.
            mMainForm.Closed -= new EventHandler(OnMainFormClosing);
            mMainForm.Load -= new EventHandler(OnMainFormLoading);

            // Dispose is reached from the Closed handler, so Module must not be used after the
            // form closes.
            Module.Dispose();
            base.Dispose();
        }

        #endregion

        #region Properties

        public IFactory AcqFactory
        {
            get
            {
                return (IFactory)mAcqFactory;
            }
        }

        public TallaRelModule Module
        {
            get
            {
                return this.module;
            }
        }
        #endregion

        #region Public methods
        public void OnSettingsChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Raises the parameterless notification; with no handler attached it does nothing.
        /// </summary>
        public void SendSettingsForDataTableChanged()
        {
            if (mSettingsForDataTableChangedHandler != null)
            {
                mSettingsForDataTableChangedHandler();
            }
        }
        #endregion

        #region Private/protected methods
        // Registers the LVScope Service
        // (needed so LVAppMain bootstrap can create the LVScope object)
        private static void InitRemoteService(System.Type instrumentType, System.Type instrumentFactoryType, int portNumber)
        {
            // Set the server to accept messages from this machine only
            string channel_name = instrumentType.FullName + ".Channel";
            IDictionary properties = new Hashtable();
            properties["name"] = channel_name;
            properties["port"] = portNumber;
            // Full type filtering lets the channel deserialize any type, while this flag limits it
            // to calls from this machine.
            properties["rejectRemoteRequests"] = true;
            BinaryServerFormatterSinkProvider rs = new BinaryServerFormatterSinkProvider();
            rs.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            IChannel rs_channel = new TcpChannel(properties,
               new BinaryClientFormatterSinkProvider(),
               rs);
            ChannelServices.RegisterChannel(rs_channel, false/*Don't do security check*/);

            // Add the singleton type so it can be remotely accessed
            RemotingConfiguration.RegisterWellKnownServiceType(instrumentFactoryType,
                instrumentFactoryType.Name + ".rem", WellKnownObjectMode.Singleton);

        }

        /// <summary>
        /// Blocks the calling thread until the main form closes; the Load and Closed handlers run
        /// inside this call.
        /// </summary>
        public void run()
        {
            System.Windows.Forms.Application.Run(this.mMainForm);
        }

        private void OnMainFormClosing(object sender, EventArgs e)
        {
            // State is saved first while the module is still alive, and Dispose at the end
            // releases it, so this order matters.
            SaveState();
            if (m_Closing != null)
            {
                m_Closing(new LVInstrumentEventArgs(this, instance));
            }
            Dispose();
        }

        private void OnMainFormLoading(object sender, EventArgs e)
        {
            int count = 0;
            // Gives a subscriber up to ten 100 ms tries, about one second, to attach. For example,
            // a handler added 250 ms in is seen on the fourth check, at roughly 300 ms. DoEvents
            // keeps the form responsive while it waits.
            while (m_Loaded == null && count < 10)
            {
                Application.DoEvents();

                System.Threading.Thread.Sleep(100);
                ++count;
            }
            // If no subscriber attached within the wait, loading finishes without any
            // notification.
            if (m_Loaded != null)
            {
                m_Loaded(new LVInstrumentEventArgs(this, instance));
            }
        }

        // Gets the app domain
        public static TallaRel GetApp()
        {
            return (TallaRel)GetApp(scopeType);
        }
        #endregion

        #region State saving

        /// <summary>
        /// Skipped entirely when nobody listens, so GetSettings runs only when its result is
        /// delivered.
        /// </summary>
        private void SaveState()
        {
            if (m_SavingState != null)
            {
                TallaRelModule module = GetApp().Module;
                TallaRelSerializable serializeObject = new TallaRelSerializable();
                // GetSettings fills the object passed by reference, and the event carries that
                // object together with its runtime type.
                module.GetSettings(ref serializeObject);

                m_SavingState(new LVSavedStateEventArgs(serializeObject, serializeObject.GetType()));
            }
        }

        #endregion
    }
}
