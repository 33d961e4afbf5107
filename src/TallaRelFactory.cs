/*
 * Creates the objects the host asks for by interface: the TallaRel application instance, or a
 * proxy around its main form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms.TallaRel
{
    public sealed class TallaRelFactory : LVAppFactory
	{
        #region Constructor
        public TallaRelFactory()
            :base()
        {
		}
		#endregion Constructor

		#region IVIAppFactory Members
        public override object CreateInstance(Type interfaceType, object[] args)
        {
            String typeName = interfaceType.Name;
            Object instance = null;

            // Matches on the interface's simple Name only, so an interface with either name
            // matches whatever its namespace.
            switch (typeName)
            {
                case "IInstrument":
                    instance = (TallaRel)LVApp.GetApp(typeof(TallaRel));
                    break;
                case "IWindowsFormProxy":
                    Form mainForm = TallaRel.GetApp().MainForm;
                    // No proxy is made while the main form is null, and the method then returns
                    // null.
                    if (mainForm == null)
                        break;
                    instance = new TallaRelFormProxy(mainForm);
                    break;
                default:
                    // Any other interface name throws, with a message naming the requested type
                    // and this factory's type.
                    throw (new Exception("Le type " + interfaceType.FullName + " n'est pas connu de " + GetType().FullName));
            }
            return instance;
        }
		#endregion
    }
}
