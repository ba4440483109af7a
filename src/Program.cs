#region

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Grandia2Launcher
{
    internal static class Program
    {
        /// <summary>
        /// Relative paths resolve against the working directory, so the game, config and graphics
        /// folders are looked up from where the launcher was started.
        /// </summary>
        private const string GAME_EXE_PATH = @".\grandia2.exe";
        private const string GAME_EXE_ARGS = @"";

        public const string ART_DIR_PATH = @".\graphics\";
        public const string INI_FILE_PATH = @".\config\Grandia2_Settings.ini";

        private const int NUM_FORMS = 2;
        public static Form[] forms = new Form[NUM_FORMS];
        /// <summary>
        /// FORMS values are used as indexes into forms, so the enum and NUM_FORMS must stay in
        /// step.
        /// </summary>
        public enum FORMS { Form1, Form2};
        /// <summary>
        ///     The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // If constructing Form1 throws, the error is ignored and its slot stays null. Form2
            // still opens as the main window.
            try
            {
                forms[(int)FORMS.Form1] = new Form1();
            }
            catch
            {
            }
            forms[(int)FORMS.Form2] = new Form2();
            forms[(int)FORMS.Form2].StartPosition = FormStartPosition.CenterScreen;
            // Form2 is the main form of the message loop, and closing it ends the application.
            Application.Run(forms[(int)FORMS.Form2]);
        }

        public static void LaunchGame()
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = GAME_EXE_PATH,
                Arguments = GAME_EXE_ARGS,
                WindowStyle = ProcessWindowStyle.Normal,                
                CreateNoWindow = true
            });
            // The launcher exits as soon as the game process has started. It does not wait for the
            // game.
            ExitApplication();
        }

        public static void ExitApplication()
        {
            Application.Exit();
        }

        /// <summary>
        /// The next form opens at the current form's position. The current form is hidden, not
        /// closed, so it can be shown again when the next one closes.
        /// </summary>
        public static void SwitchForms(FORMS current, FORMS next)
        {
            int currentIndex = (int)current, nextIndex = (int) next;
            
            forms[nextIndex].Location = forms[currentIndex].Location;
            // Without Manual, the start position setting would override the copied Location when
            // the form is first shown.
            forms[nextIndex].StartPosition = FormStartPosition.Manual;
            // The handler removes itself when it fires, so each switch leaves none behind.
            FormClosingEventHandler onClosing = null;
            onClosing = (sender, e) =>
            {
                forms[nextIndex].FormClosing -= onClosing;
                forms[currentIndex].Show();
            };
            forms[nextIndex].FormClosing += onClosing;
            forms[nextIndex].Show();
            forms[currentIndex].Hide();
        }

    }
}

namespace ResourceLoading {
    #region Using Directives

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Loads and applies localized resources to forms and controls.
    /// </summary>
    public class ResourceLoader
    {
        /// <summary>
        /// Loads a form's resources and applies them to the form and its fields.
        /// </summary>
        public static void load_resources(object a_oForm)
        {
            MethodInfo oMethodInfo = null;

            // The outer catch swallows every failure, so a form with bad resources may be left
            // partly updated and no error reaches the caller.
            try
            {
                // If we're dealing with a control's resources, temporarily
                // suspend the layout logic for the control.
                if (a_oForm is Control)
                {
                    ((Control)a_oForm).SuspendLayout();
                }

                // The finally below resumes the form's layout on every path. That includes the
                // early returns when no resource file or no resources are found.
                try
                {
                    // Get a reference to the type of the passed form instance.
                    Type oType = a_oForm.GetType();

                    // Load the resources for the form. If the localized resource
                    // file does not exist use the default culture.
                    String sResourceDotResources = oType.FullName + "." + Thread.CurrentThread.CurrentCulture.Name + ".resources";
                    // Looks up "<type full name>.<culture name>.resources" first, then falls back
                    // to "<type full name>.resources".
                    Stream strmResources = oType.Assembly.GetManifestResourceStream(sResourceDotResources);

                    // could not find one try using the default
                    if (strmResources == null)
                        strmResources = oType.Assembly.GetManifestResourceStream(oType.FullName + ".resources");

                    // Exit if no resource file.
                    if (strmResources == null)
                        return;

                    // Get the dictionary of resources for the form.
                    // We'll use this dictionary later to determine whether
                    // or not to apply localized resources to a field.
                    // Enumerate the collection of available resources.
                    ResourceSet oResourceSet = new ResourceSet(strmResources);
                    IDictionaryEnumerator dictionaryEnum = oResourceSet.GetEnumerator();
                    // This table is used only to test whether a key exists before asking the
                    // resource manager for it.
                    Hashtable dictResources = new Hashtable();

                    while (dictionaryEnum.MoveNext())
                    {
                        dictResources.Add(dictionaryEnum.Key, dictionaryEnum.Value);
                    }
                    // The table holds the values now, so the set and the stream it reads are closed.
                    oResourceSet.Close();

                    // This tells us whether or not there are any resources
                    // for the specified form.
                    if (dictResources.Count <= 0) return;

                    FieldInfo[] arrFieldInfo;

                    // If this is a component, use GetFields to get
                    // all of the fields of this component class so that
                    // the resources will be loaded for the fields of an inherited class
                    if (a_oForm is Component)
                    {
                        // This takes two passes. The first counts fields up the hierarchy to size
                        // the array. The second fills it in the same order, derived class first.
                        int iFieldCount = 0, i;

                        Type oTypeComponent = oType;
                        while (oTypeComponent != null)
                        {
                            FieldInfo[] arrFieldInfoDefined = oTypeComponent.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                            iFieldCount += arrFieldInfoDefined.Length;
                            oTypeComponent = oTypeComponent.BaseType;
                            // The loop stops before Component itself, so fields declared on
                            // Component and its bases are never included.
                            if (oTypeComponent == typeof(Component))
                                break;
                        }

                        arrFieldInfo = new FieldInfo[iFieldCount];

                        oTypeComponent = oType;
                        iFieldCount = 0;
                        while (oTypeComponent != null)
                        {
                            FieldInfo[] arrFieldInfoDefined = oTypeComponent.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                            for (i = 0; i < arrFieldInfoDefined.Length; i++)
                            {
                                arrFieldInfo[iFieldCount] = arrFieldInfoDefined[i];
                                iFieldCount++;
                            }

                            oTypeComponent = oTypeComponent.BaseType;
                            if (oTypeComponent == typeof(Component))
                                break;
                        }
                    }
                    else
                    {
                        // Use GetFields to get all of the fields of this form or
                        // control class so that the resources will be loaded for the fields.
                        arrFieldInfo = oType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    }
                    // Suspend layout on all of the 
                    // fields so that the localized resources won't force anything out of layout.
                    int iSuspendIndex;
                    // Only controls with child controls are suspended. The same test in the resume
                    // loop keeps every Suspend paired with a Resume.
                    for (iSuspendIndex = 0; iSuspendIndex < arrFieldInfo.Length; iSuspendIndex++)
                    {
                        FieldInfo oFieldInfoCurrent = arrFieldInfo[iSuspendIndex];
                        if (oFieldInfoCurrent.FieldType.IsClass)
                        {
                            object oFieldInstance;
                            oFieldInstance = oFieldInfoCurrent.GetValue(a_oForm);

                            if (oFieldInstance == null)
                                continue;

                            if (oFieldInstance is Control)
                            {
                                Control oControl = (Control)oFieldInstance;
                                if (oControl.Controls.Count > 0)
                                    oControl.SuspendLayout();
                            }
                        }
                    }

                    // Use the ComponentResourceManager to load resources from the resource file.
                    ComponentResourceManager oComponentResourceManager = new ComponentResourceManager(oType);
                    int iFieldIndex;
                    // Go through all of the fields of the form or
                    // control and fix-up anything that's localizable.

                    for (iFieldIndex = 0; iFieldIndex < arrFieldInfo.Length; iFieldIndex++)
                    {
                        FieldInfo oFieldInfoCurrent = arrFieldInfo[iFieldIndex];
                        // Fields marked NonSerialized are never localized.
                        if (oFieldInfoCurrent.IsNotSerialized) continue;
                        if (!oFieldInfoCurrent.FieldType.IsClass) continue;

                        object oFieldInstance;
                        oFieldInstance = oFieldInfoCurrent.GetValue(a_oForm);

                        if (oFieldInstance == null) continue;

                        // Figure-out the name of the field-instance. Either
                        // we can use the name field, or we have to find the
                        // property that corresponds to the field. Anyway, eventually
                        // we should come-up with a good name.

                        PropertyInfo oPropertyInfo = oFieldInstance.GetType().GetProperty("Name", typeof(string));
                        // The name is resolved in this order: the instance's own Name property,
                        // then a property of the form returning this same instance, then the field
                        // name.
                        string sName = null;
                        if (oPropertyInfo != null)
                        {
                            try
                            {
                                sName = (String)oPropertyInfo.GetValue(oFieldInstance, null);
                            }

                            catch
                            {
                            }
                        }
                        if ((sName == null) || (sName == ""))
                        {
                            PropertyInfo[] arrPropertyInfo = oType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                            int iPropertyIndex;
                            for (iPropertyIndex = 0; iPropertyIndex < arrPropertyInfo.Length; iPropertyIndex++)
                            {
                                oMethodInfo = arrPropertyInfo[iPropertyIndex].GetGetMethod(true);
                                // The getter's return type must equal the instance's exact runtime
                                // type, so a property typed as a base class never matches.
                                if (oMethodInfo != null && oMethodInfo.ReturnType == oFieldInstance.GetType() && oMethodInfo.GetParameters().Length == 0)
                                {
                                    object oPropertyInstance;
                                    // Every matching getter is invoked here, so any side effects
                                    // in those getters run during loading.
                                    oPropertyInstance = oMethodInfo.Invoke(a_oForm, null);
                                    if (oPropertyInstance == oFieldInstance)
                                    {
                                        sName = arrPropertyInfo[iPropertyIndex].Name;
                                        break;
                                    }
                                }
                            }
                        }
                        if ((sName == null) || (sName == ""))
                            sName = oFieldInfoCurrent.Name;

                        if ((sName != null) && (sName != ""))
                        {
                            // Now use the ComponentResourceManager to ApplyResources
                            // that are specific to this instance.
                            oComponentResourceManager.ApplyResources(oFieldInstance, sName);

                            // Handle any objects that need to be handled specifically,
                            // i.e. those that need to recursively apply resources.
                            PropertyDescriptorCollection collProperties = TypeDescriptor.GetProperties(oFieldInstance);
                            int iIndex;

                            for (iIndex = 0; iIndex < collProperties.Count; iIndex++)
                            {
                                PropertyDescriptor oPropertyDescriptor = collProperties[iIndex];
                                // Content-serialized properties hold collection entries. Index 0
                                // is keyed Name.Prop and later entries Name.Prop1, Name.Prop2 and
                                // so on. For example, a combo box named cb gets "cb.Items" for
                                // index 0 and "cb.Items2" for index 2.
                                if (oPropertyDescriptor.SerializationVisibility == DesignerSerializationVisibility.Content)
                                {
                                    object oPropertyInstance = oPropertyDescriptor.GetValue(oFieldInstance);
                                    if (oPropertyInstance is IList)
                                    {
                                        int iListIndex;
                                        for (iListIndex = 0; iListIndex < ((IList)oPropertyInstance).Count; iListIndex++)
                                        {
                                            string sKey;
                                            sKey = sName + '.' + oPropertyDescriptor.Name;
                                            if (iListIndex > 0)
                                                sKey += iListIndex.ToString();

                                            if (dictResources.ContainsKey(sKey) == true)
                                            {
                                                object obj = oComponentResourceManager.GetObject(sKey);
                                                // Assigning to a read-only or fixed-size list
                                                // throws. Only that entry is skipped and the loop
                                                // continues.
                                                try
                                                {
                                                    ((IList)oPropertyInstance)[iListIndex] = obj;
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Finally, ApplyResources to the form, which has a name we assume
                    // will be $this.
                    try
                    {
                        // The form's own entries use the designer key $this. A failure here does
                        // not stop the AutoScale step below.
                        oComponentResourceManager.ApplyResources(a_oForm, "$this");
                    }
                    catch
                    {
                    }
                    // Apply special handling to the AutoScale value since
                    // this is normally done from the constructor.

                    if (dictResources.ContainsKey("$this.AutoScaleDimensions") == true)
                    {
                        Object objForm = oComponentResourceManager.GetObject("$this.AutoScaleDimensions");

                        // Only a Size value is applied, converted to SizeF. Any other stored type
                        // leaves AutoScaleDimensions unchanged.
                        if (objForm is Size)
                        {
                            ((ContainerControl)a_oForm).AutoScaleDimensions = new SizeF(((Size) objForm).Width, ((Size) objForm).Height);
                        }
                    }

                    // Resume the layout logic
                    int iIndex2;
                    // This walks the fields in reverse, mirroring the suspend loop. It touches
                    // only the controls that loop suspended.
                    for (iIndex2 = arrFieldInfo.Length - 1; iIndex2 >= 0; iIndex2 -= 1)
                    {
                        FieldInfo oFieldInfoCurrent = arrFieldInfo[iIndex2];
                        if (oFieldInfoCurrent.FieldType.IsClass)
                        {
                            object oFieldInstance;
                            oFieldInstance = oFieldInfoCurrent.GetValue(a_oForm);

                            if (oFieldInstance == null)
                                continue;

                            if (oFieldInstance is Control)
                            {
                                Control oControl = (Control)oFieldInstance;
                                if (oControl.Controls.Count > 0)
                                {
                                    // Passing false skips the pending layout, and PerformLayout
                                    // then runs exactly one layout pass for the container.
                                    oControl.ResumeLayout(false);
                                    oControl.PerformLayout();
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Resume the layout logic
                    // !!! IMPORTANT - Make sure we hit this exit logic.
                    if (a_oForm is Control)
                    {
                        ((Control)a_oForm).ResumeLayout(false);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
