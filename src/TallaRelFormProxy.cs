/*
 * Lets callers on any thread drive the TallaRel main form. Most overrides check InvokeRequired.
 * When called off the form's thread, they re-run themselves through Control.Invoke, which blocks
 * until the form's thread has finished. The rest call the form directly on the calling thread.
 * Work goes to mInstrumentMainForm cast to TallaRelModuleFrm, or, for saved settings, to the
 * application's module, which exchanges its state as a TallaRelSerializable.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Collections;
using System.Windows.Forms;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.Instruments;
using RaltaLia.Localization;

namespace RaltaLia.LVDacEms.TallaRel
{
    public class TallaRelFormProxy : LVAppFormProxy
    {
        #region Constructor
        public TallaRelFormProxy(Form f)
            : base(f)
        {
        }
        #endregion Constructor

        #region LVAppFormProxy Overrides

        /// <summary>
        /// The form is detached from its parent before it is closed, on the form's thread.
        /// </summary>
        public override void Close()
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                // Invoke re-enters Close on the form's thread, where InvokeRequired is false, so
                // the second pass does the work.
                mInstrumentMainForm.Invoke(new MethodInvoker(Close));
                return;
            }
            (mInstrumentMainForm as TallaRelModuleFrm).releaseParent();
            mInstrumentMainForm.Close();
        }

        public override void SetLanguage(string language)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.Invoke(new LVAppFormProxy.SetLanguageGoodThread(SetLanguage), new object[] { language });
                return;
            }
            // While mInstrumentIsClosing is set, the call does nothing.
            if (!mInstrumentIsClosing)
            {
                LVLanguage.SetLanguage(language);
                // The first entry of the application's Settings receives the chosen language name.
                TallaRel.GetApp().Settings[0].Value = language;
            }
        }

        /// <summary>
        /// Runs on the calling thread without Invoke. The as cast yields null if the form is not a
        /// TallaRelModuleFrm, and the call then throws NullReferenceException.
        /// </summary>
        public override void ResetSettings()
        {
            (mInstrumentMainForm as TallaRelModuleFrm).ResetSettings();
        }

        public override void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                // Control.Invoke takes its arguments as an object array. Values the form writes to
                // the ref parameters land in this array, not in the caller's variables.
                object[] objArrayToInvoke = new object[3];
                objArrayToInvoke[0] = instrument;
                objArrayToInvoke[1] = instrumentName;
                objArrayToInvoke[2] = setting;

                mInstrumentMainForm.Invoke(new GetTableSettingThreadSafe(GetTableSetting), objArrayToInvoke);
                // Copies the results from the array back into the ref parameters, so the caller
                // sees the same values as on a direct call.
                instrument = (String)objArrayToInvoke[0];
                instrumentName = (String)objArrayToInvoke[1];
                setting = (ArrayList)objArrayToInvoke[2];
                return;
            }
            (mInstrumentMainForm as TallaRelModuleFrm).GetTableSetting(ref instrument, ref instrumentName, ref setting);
        }

        public override void GetTableData(ref ArrayList data)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                // Same array round trip as GetTableSetting, for the single ref data list.
                object[] objArrayToInvoke = new object[1];
                objArrayToInvoke[0] = data;

                mInstrumentMainForm.Invoke(new GetTableDataThreadSafe(GetTableData), objArrayToInvoke);
                data = (ArrayList)objArrayToInvoke[0];
                return;
            }
            (mInstrumentMainForm as TallaRelModuleFrm).GetTableData(ref data);
        }

        /// <summary>
        /// Runs on the calling thread without Invoke. The module fills a new serializable object
        /// through TallaRelSerializable's ref parameter.
        /// </summary>
        public override IEmsSerializable GetSettings()
        {
            TallaRelModule module = TallaRel.GetApp().Module;
            TallaRelSerializable scopeSerialize = new TallaRelSerializable();
            module.GetSettings(ref scopeSerialize);

            return scopeSerialize;
        }

        public override void SetSettings(IEmsSerializable scopeDeserialize, String daiVersion)
        {
            TallaRelModule module = TallaRel.GetApp().Module;
            // The cast throws InvalidCastException if the object is not a TallaRelSerializable,
            // for example settings saved by another instrument.
            module.SetSettings((TallaRelSerializable)scopeDeserialize, daiVersion);
        }

        public override void AIChanged(int[] types)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                // Same pattern as Close: off the form's thread, the method re-enters itself
                // through Invoke and returns after the form has handled the call.
                mInstrumentMainForm.Invoke(new LVAppFormProxy.AIChangedThreadSafe(AIChanged), new object[] { types });
                return;
            }
            (mInstrumentMainForm as TallaRelModuleFrm).AIChanged(types);
        }

        public override void AIMaxChanged(float[] max)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.Invoke(new LVAppFormProxy.AIMaxChangedThreadSafe(AIMaxChanged), new object[] { max });
                return;
            }
            (mInstrumentMainForm as TallaRelModuleFrm).AIMaxChanged(max);
        }

        public override void AIMinChanged(float[] min)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.Invoke(new LVAppFormProxy.AIMinChangedThreadSafe(AIMinChanged), new object[] { min });
                return;
            }
            (mInstrumentMainForm as TallaRelModuleFrm).AIMinChanged(min);
        }

        public override void UnitsChanged(int unitsType)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.Invoke(new LVAppFormProxy.UnitsChangedThreadSafe(UnitsChanged), new object[] { unitsType });
                return;
            }
            (mInstrumentMainForm as TallaRelModuleFrm).UnitsChanged(unitsType);
        }

        /// <summary>
        /// Unlike the AI and units calls, this method and the two connection-state calls below run
        /// on the calling thread without Invoke.
        /// </summary>
        public override void SetACNetwork(LVEmsGlobal.ACNetwork network)
        {
            (mInstrumentMainForm as TallaRelModuleFrm).SetACNetwork(network);
        }

        public override void SetConnectionState(String serialNumber, LVEmsGlobal.ConnectionState state)
        {
            (mInstrumentMainForm as TallaRelModuleFrm).SetConnectionState(serialNumber, state);
        }

        public override LVEmsGlobal.ConnectionState GetConnectionState()
        {
            // Returns whatever the form reports; no thread switch happens here.
            return (mInstrumentMainForm as TallaRelModuleFrm).GetConnectionState();
        }

        #endregion LVAppFormProxy Overrides
    }
}
