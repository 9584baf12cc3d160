/*
 * Acts as the script logic behind one screen, holding its window, its named graphic objects and a
 * single screen tag slot called tagAlarm. The Document setter must run first: it caches the window
 * and every graphic object by name, and the window wrappers and control getters read those caches
 * afterwards. Screen tags are set and read by name through setScreenTag and getScreenTag, and
 * changing tagAlarm raises the ScreenTagChanging and ScreenTagChanged events around the swap. Each
 * Func/GetTags/GetScreenTags triplet, paired by its shared suffix, supplies one computed value and
 * the tags it depends on. All but the last triplet return text looked up through LanguageRuntime,
 * while the last reads the Name member of tagAlarm.
 */
using System;
using System.Linq;
using Kernel;
using Kernel.Tag;
using Kernel.Logic;
using Kernel.Helpers;
using Graphics;
using Graphics.Objects;
using Graphics.Objects.ScriptObjects;
using LanguageEditor;
using ConfigSuite;
using ConfigSuite.ProjectSettings;

namespace SmartView.CustomLogic
{
	public class ScrDynTagTpl01 : IDocumentLogic, IDisposable
	{

		/// <summary>
		/// Static, so every instance of this class shares one window reference, and the last
		/// Document assignment or Dispose call affects them all.
		/// </summary>
		private static IGWindow m_oWindow;
		private static bool IsRunningWeb;
		/// <summary>
		/// Starts at ScriptTagWrapper.Default rather than null, so tagAlarm and getScreenTag return
		/// a wrapper even before any tag is assigned.
		/// </summary>
		private ScriptTagWrapper m_tagAlarm = ScriptTagWrapper.Default;
		private ITextBox m_TextBox3;
		private IButton m_Button2;
		private IButton m_Button1;
		private IBitmap m_Image1;
		private ILabel m_Label2;
		private ILabel m_Label1;
		private ILabel m_Label3;
		private ILabel m_Label4;
		private ITextBox m_TextBox2;
		private ITextBox m_TextBox1;
		private ICheckBox m_CheckBox1;
		private ICheckBox m_CheckBox2;
		private ICheckBox m_CheckBox3;
		private ICheckBox m_CheckBox4;
		private ITextBox m_TextBox5;
		private ILabel m_Label5;
		private ITextBox m_TextBox4;
		private ILabel m_Label6;
		private ITextBox m_TextBox6;
		private ILabel m_Label7;
		private ILabel m_Label8;
		private IUserObject m_Template1;
		private IUserObject m_Template2;
		private IUserObject m_Template3;
		private IUserObject m_Template4;
		private IUserObject m_Template5;
		private IUserObject m_Template6;
		private IUserObject m_Template7;
		public IGDocumentWrapper Document
		{
			set
			{
				// Each lookup result is cast straight to the interface expected for that control,
				// so an object of another type under that name makes the cast throw and stops the
				// rest of the caching.
				m_oWindow = value.getWindow();
				m_TextBox3 = (ITextBox)value.getScriptGraphicObjectByName("TextBox3");
				m_Button2 = (IButton)value.getScriptGraphicObjectByName("Button2");
				m_Button1 = (IButton)value.getScriptGraphicObjectByName("Button1");
				m_Image1 = (IBitmap)value.getScriptGraphicObjectByName("Image1");
				m_Label2 = (ILabel)value.getScriptGraphicObjectByName("Label2");
				m_Label1 = (ILabel)value.getScriptGraphicObjectByName("Label1");
				m_Label3 = (ILabel)value.getScriptGraphicObjectByName("Label3");
				m_Label4 = (ILabel)value.getScriptGraphicObjectByName("Label4");
				m_TextBox2 = (ITextBox)value.getScriptGraphicObjectByName("TextBox2");
				m_TextBox1 = (ITextBox)value.getScriptGraphicObjectByName("TextBox1");
				m_CheckBox1 = (ICheckBox)value.getScriptGraphicObjectByName("CheckBox1");
				m_CheckBox2 = (ICheckBox)value.getScriptGraphicObjectByName("CheckBox2");
				m_CheckBox3 = (ICheckBox)value.getScriptGraphicObjectByName("CheckBox3");
				m_CheckBox4 = (ICheckBox)value.getScriptGraphicObjectByName("CheckBox4");
				m_TextBox5 = (ITextBox)value.getScriptGraphicObjectByName("TextBox5");
				m_Label5 = (ILabel)value.getScriptGraphicObjectByName("Label5");
				m_TextBox4 = (ITextBox)value.getScriptGraphicObjectByName("TextBox4");
				m_Label6 = (ILabel)value.getScriptGraphicObjectByName("Label6");
				m_TextBox6 = (ITextBox)value.getScriptGraphicObjectByName("TextBox6");
				m_Label7 = (ILabel)value.getScriptGraphicObjectByName("Label7");
				m_Label8 = (ILabel)value.getScriptGraphicObjectByName("Label8");
				m_Template1 = (IUserObject)value.getScriptGraphicObjectByName("Template1");
				m_Template2 = (IUserObject)value.getScriptGraphicObjectByName("Template2");
				m_Template3 = (IUserObject)value.getScriptGraphicObjectByName("Template3");
				m_Template4 = (IUserObject)value.getScriptGraphicObjectByName("Template4");
				m_Template5 = (IUserObject)value.getScriptGraphicObjectByName("Template5");
				m_Template6 = (IUserObject)value.getScriptGraphicObjectByName("Template6");
				m_Template7 = (IUserObject)value.getScriptGraphicObjectByName("Template7");

				}
			}

		/// <summary>
		/// The window wrappers below all dereference m_oWindow, which is null until Document is set
		/// and again after Dispose.
		/// </summary>
		private static IGWindow Window
		{
			get { return m_oWindow; }
		}

		private static double Width
		{
			get { return m_oWindow.Width; }
			set { m_oWindow.Width = value; }
		}

		private static double Height
		{
			get { return m_oWindow.Height; }
			set { m_oWindow.Height = value; }
		}

		private static double Left
		{
			get { return m_oWindow.Left; }
			set { m_oWindow.Left = value; }
		}

		private static double Top
		{
			get { return m_oWindow.Top; }
			set { m_oWindow.Top = value; }
		}

		private static string Title
		{
			get { return m_oWindow.Title; }
			set { m_oWindow.Title = value; }
		}

		private static void Maximize()
		{
			m_oWindow.Maximize();
		}

		private static void Minimize()
		{
			m_oWindow.Minimize();
		}

		private static void Restore()
		{
			m_oWindow.Restore();
		}

		private static void Close()
		{
			m_oWindow.Close();
		}

		private static void Print(string title)
		{
			m_oWindow.Print(title);
		}

		/// <summary>
		/// These getters return the references cached by the Document setter, and they hold nothing
		/// until that setter has run.
		/// </summary>
		private ITextBox TextBox3
		{
			get{return m_TextBox3; }
		}

		private IButton Button2
		{
			get{return m_Button2; }
		}

		private IButton Button1
		{
			get{return m_Button1; }
		}

		private IBitmap Image1
		{
			get{return m_Image1; }
		}

		private ILabel Label2
		{
			get{return m_Label2; }
		}

		private ILabel Label1
		{
			get{return m_Label1; }
		}

		private ILabel Label3
		{
			get{return m_Label3; }
		}

		private ILabel Label4
		{
			get{return m_Label4; }
		}

		private ITextBox TextBox2
		{
			get{return m_TextBox2; }
		}

		private ITextBox TextBox1
		{
			get{return m_TextBox1; }
		}

		private ICheckBox CheckBox1
		{
			get{return m_CheckBox1; }
		}

		private ICheckBox CheckBox2
		{
			get{return m_CheckBox2; }
		}

		private ICheckBox CheckBox3
		{
			get{return m_CheckBox3; }
		}

		private ICheckBox CheckBox4
		{
			get{return m_CheckBox4; }
		}

		private ITextBox TextBox5
		{
			get{return m_TextBox5; }
		}

		private ILabel Label5
		{
			get{return m_Label5; }
		}

		private ITextBox TextBox4
		{
			get{return m_TextBox4; }
		}

		private ILabel Label6
		{
			get{return m_Label6; }
		}

		private ITextBox TextBox6
		{
			get{return m_TextBox6; }
		}

		private ILabel Label7
		{
			get{return m_Label7; }
		}

		private ILabel Label8
		{
			get{return m_Label8; }
		}

		private IUserObject Template1
		{
			get{return m_Template1; }
		}

		private IUserObject Template2
		{
			get{return m_Template2; }
		}

		private IUserObject Template3
		{
			get{return m_Template3; }
		}

		private IUserObject Template4
		{
			get{return m_Template4; }
		}

		private IUserObject Template5
		{
			get{return m_Template5; }
		}

		private IUserObject Template6
		{
			get{return m_Template6; }
		}

		private IUserObject Template7
		{
			get{return m_Template7; }
		}

		private ScriptTagWrapper tagAlarm
		{
		get
		{
		return m_tagAlarm;
		}

		set
		{
		// Only a change of _Name counts, so assigning a different wrapper with the same name
		// leaves the old one in place and raises no events. Because value is dereferenced here,
		// null cannot be assigned.
		if (m_tagAlarm._Name != value._Name)
		{
		// Changing fires before the field is replaced so handlers still see the old tag, and
		// Changed fires after so they see the new one.
		OnScreenTagChanging("tagAlarm");
		m_tagAlarm = value;
		OnScreenTagChanged("tagAlarm");
		}
		}
		}

		public void setScreenTag(string varName, ScriptTagWrapper tag)
		{
		// The match ignores case, so "tagalarm" and "TagAlarm" both work, and any other name is
		// silently ignored.
		if (varName.ToUpper() == "TAGALARM")
		{
		tagAlarm = tag;
		}
		}

		public ScriptTagWrapper getScreenTag(string varName)
		{
		if (varName.ToUpper() == "TAGALARM")
		{
		return tagAlarm;
		}
		// Every name other than tagAlarm (in any casing) yields null, which callers such as
		// getScreenTagValue must expect.
		return null;
		}

		/// <summary>
		/// For "#tagAlarm.Value" with a tag named "Area/Tank1", the expression splits into
		/// "#tagAlarm" and "Value", the '#' is stripped to find the tag, and its name is cut to the
		/// last path segment "Tank1". The remaining parts are then re-joined to form "Tank1.Value",
		/// which goes to NormalizeRuntimeCall.
		/// </summary>
		public object getScreenTagValue(string screenTagExpr)
		{
		try
		{
		string[] arr = new string[] { screenTagExpr };
		// Without a dot the whole expression stays as the single element, so the loop below adds
		// nothing.
		if (screenTagExpr.Contains('.')) arr = screenTagExpr.Split('.');
		// Replace removes every '#', not just a leading one. An unknown screen tag name makes
		// getScreenTag return null, and the dereference then throws into the catch below.
		string tagName = getScreenTag(arr[0].Replace("#", ""))._Name.Split('/').Last();
		if (arr.Length > 1)
		{
		for (int i = 1; i < arr.Length; i++)
		{
		tagName += "." + arr[i];
		}

		}
		return ScreenTagItem.NormalizeRuntimeCall(tagName);
		}
		catch { }
		// Any failure, including a null expression or an unknown tag, ends here as null instead of
		// an exception.
		return null;
		}

		public event ScreenTagChangingHandler ScreenTagChanging;
		/// <summary>
		/// Removing any earlier copy of the same method and target before adding means repeated
		/// registration leaves the handler subscribed only once.
		/// </summary>
		public void RegisterOnScreenTagChanging(ScreenTagChangingHandler handler)
		{
		if (ScreenTagChanging == null)
		{
		ScreenTagChanging += handler;
		}
		else
		{
		this.UnregisterOnScreenTagChanging(handler);
		ScreenTagChanging += handler;
		}
		}
		public void UnregisterOnScreenTagChanging(ScreenTagChangingHandler handler)
		{
		if (ScreenTagChanging != null)
		{
		// GetInvocationList returns an array, so removing entries inside this loop does not
		// disturb the iteration.
		foreach (Delegate del in ScreenTagChanging.GetInvocationList())
		{
		// Matching on Method and Target removes every subscribed copy that points at the same
		// method on the same object, even when a different delegate instance was passed in.
		if (del.Method == handler.Method && del.Target == handler.Target)
		{
		ScreenTagChanging -= del as ScreenTagChangingHandler;
		}
		}
		}
		}
		private void OnScreenTagChanging(string screenTag)
		{
		if (ScreenTagChanging != null)
		{
		ScreenTagChanging(screenTag);
		}
		}
		public event ScreenTagChangedHandler ScreenTagChanged;
		/// <summary>
		/// Works like RegisterOnScreenTagChanging, so the handler ends up in the Changed list only
		/// once.
		/// </summary>
		public void RegisterOnScreenTagChanged(ScreenTagChangedHandler handler)
		{
		if(ScreenTagChanged == null)
		{
		ScreenTagChanged += handler;
		}
		else
		{
		this.UnregisterOnScreenTagChanged(handler);
		ScreenTagChanged += handler;
		}
		}
		/// <summary>
		/// Works like UnregisterOnScreenTagChanging, removing all entries with the same method and
		/// target.
		/// </summary>
		public void UnregisterOnScreenTagChanged(ScreenTagChangedHandler handler)
		{
		if (ScreenTagChanged != null)
		{
		foreach (Delegate del in ScreenTagChanged.GetInvocationList())
		{
		if (del.Method == handler.Method && del.Target == handler.Target)
		{
		ScreenTagChanged -= del as ScreenTagChangedHandler;
		}
		}
		}
		}
		private void OnScreenTagChanged(string screenTag)
		{
		if (ScreenTagChanged != null)
		{
		ScreenTagChanged(screenTag);
		}
		}
		/// <summary>
		/// Disposes each cached graphic object that was found, then clears the shared window
		/// reference, after which the static window wrappers can no longer be used.
		/// </summary>
		public void Dispose()
		{
			if (TextBox3 != null) TextBox3.Dispose();
			if (Button2 != null) Button2.Dispose();
			if (Button1 != null) Button1.Dispose();
			if (Image1 != null) Image1.Dispose();
			if (Label2 != null) Label2.Dispose();
			if (Label1 != null) Label1.Dispose();
			if (Label3 != null) Label3.Dispose();
			if (Label4 != null) Label4.Dispose();
			if (TextBox2 != null) TextBox2.Dispose();
			if (TextBox1 != null) TextBox1.Dispose();
			if (CheckBox1 != null) CheckBox1.Dispose();
			if (CheckBox2 != null) CheckBox2.Dispose();
			if (CheckBox3 != null) CheckBox3.Dispose();
			if (CheckBox4 != null) CheckBox4.Dispose();
			if (TextBox5 != null) TextBox5.Dispose();
			if (Label5 != null) Label5.Dispose();
			if (TextBox4 != null) TextBox4.Dispose();
			if (Label6 != null) Label6.Dispose();
			if (TextBox6 != null) TextBox6.Dispose();
			if (Label7 != null) Label7.Dispose();
			if (Label8 != null) Label8.Dispose();
			if (Template1 != null) Template1.Dispose();
			if (Template2 != null) Template2.Dispose();
			if (Template3 != null) Template3.Dispose();
			if (Template4 != null) Template4.Dispose();
			if (Template5 != null) Template5.Dispose();
			if (Template6 != null) Template6.Dispose();
			if (Template7 != null) Template7.Dispose();
			m_oWindow = null;

		}

		public void OnOpen(Kernel.Logic.ILogicalUnit sender)
		{
// Fills the message box with its default template text each time the screen opens.
TextBox3.Text = "Dear user,\n\nPlease insert your message here.\nBest Regards,\n\nQUAMELIN SmartView";
		}

		public void Button2_MouseUp(Kernel.Logic.ILogicalUnit sender)
		{
RuntimeLogger.Log(LogLevel.MessageSeverity.Critical, global::Kernel.Messages.RuntimeSource.CustomScripts, "The function 'Button2_MouseUp' in 'ScrDynTagTpl01' has compilation errors");		}

		/// <summary>
		/// The Dynamic_Tag_Var_For_Script argument is not read, and the result depends only on the
		/// text key passed to LanguageRuntime.
		/// </summary>
		public object Func____1441ac19_d0cc_4652_820c_0d7448499778(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Set Alarm Lo");
			}
		/// <summary>
		/// An empty array reports that the matching Func value depends on no tags, and the same
		/// holds for each empty GetTags and GetScreenTags below.
		/// </summary>
		public ITagProperty[] GetTags1441ac19_d0cc_4652_820c_0d7448499778()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags1441ac19_d0cc_4652_820c_0d7448499778()
		{return new ITagProperty[0];
		}
		public object Func____3d5d6521_da6b_4188_a213_5d30349a7024(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Close");
			}
		public ITagProperty[] GetTags3d5d6521_da6b_4188_a213_5d30349a7024()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags3d5d6521_da6b_4188_a213_5d30349a7024()
		{return new ITagProperty[0];
		}
		public object Func____2554cf4d_c7d0_4edf_a7d5_bddec23438b2(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("To:");
			}
		public ITagProperty[] GetTags2554cf4d_c7d0_4edf_a7d5_bddec23438b2()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags2554cf4d_c7d0_4edf_a7d5_bddec23438b2()
		{return new ITagProperty[0];
		}
		public object Func____5b6dd9f6_1aef_4c99_86f1_5c6e9aa4edb4(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Subject:");
			}
		public ITagProperty[] GetTags5b6dd9f6_1aef_4c99_86f1_5c6e9aa4edb4()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags5b6dd9f6_1aef_4c99_86f1_5c6e9aa4edb4()
		{return new ITagProperty[0];
		}
		public object Func____53d5ce71_9af8_42f1_9c0c_369308575062(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Message:");
			}
		public ITagProperty[] GetTags53d5ce71_9af8_42f1_9c0c_369308575062()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags53d5ce71_9af8_42f1_9c0c_369308575062()
		{return new ITagProperty[0];
		}
		public object Func____5b8a3812_bedb_48e4_afae_72b25913c015(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Enable Lo");
			}
		public ITagProperty[] GetTags5b8a3812_bedb_48e4_afae_72b25913c015()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags5b8a3812_bedb_48e4_afae_72b25913c015()
		{return new ITagProperty[0];
		}
		public object Func____afe5feb8_a057_4e3e_a127_524243da3134(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Enable LoLo");
			}
		public ITagProperty[] GetTagsafe5feb8_a057_4e3e_a127_524243da3134()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTagsafe5feb8_a057_4e3e_a127_524243da3134()
		{return new ITagProperty[0];
		}
		public object Func____1dbd8719_ba94_406d_bcf7_02c9dc8f7699(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Enable HI");
			}
		public ITagProperty[] GetTags1dbd8719_ba94_406d_bcf7_02c9dc8f7699()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags1dbd8719_ba94_406d_bcf7_02c9dc8f7699()
		{return new ITagProperty[0];
		}
		public object Func____fd78b65e_edbf_4c5f_8af4_678796e2a5eb(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Enable HIHI");
			}
		public ITagProperty[] GetTagsfd78b65e_edbf_4c5f_8af4_678796e2a5eb()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTagsfd78b65e_edbf_4c5f_8af4_678796e2a5eb()
		{return new ITagProperty[0];
		}
		public object Func____d0bf80fc_5a50_4168_ae7a_ace288c5cb65(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Message");
			}
		public ITagProperty[] GetTagsd0bf80fc_5a50_4168_ae7a_ace288c5cb65()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTagsd0bf80fc_5a50_4168_ae7a_ace288c5cb65()
		{return new ITagProperty[0];
		}
		public object Func____7d78ade2_2bb1_454e_b5ed_1addf637bbf5(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Limit");
			}
		public ITagProperty[] GetTags7d78ade2_2bb1_454e_b5ed_1addf637bbf5()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTags7d78ade2_2bb1_454e_b5ed_1addf637bbf5()
		{return new ITagProperty[0];
		}
		public object Func____e96f4de3_0b77_4fca_ae0c_4d0c5578323f(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				return LanguageRuntime.GetValue("Priority");
			}
		public ITagProperty[] GetTagse96f4de3_0b77_4fca_ae0c_4d0c5578323f()
		{return new ITagProperty[0];
		}
		public ITagProperty[] GetScreenTagse96f4de3_0b77_4fca_ae0c_4d0c5578323f()
		{return new ITagProperty[0];
		}
		public object Func____2ddc4c86_fffb_4617_bdd0_0aaa7d1c3382(ITagProperty[] Dynamic_Tag_Var_For_Script)
		
			{
				// Unlike the text triplets, this value comes from the current tagAlarm wrapper, so
				// it follows whatever tag was last assigned through setScreenTag.
				return tagAlarm.GetMember(".Name").Value;
			}
		public ITagProperty[] GetTags2ddc4c86_fffb_4617_bdd0_0aaa7d1c3382()
		{return new ITagProperty[0];
		}
		/// <summary>
		/// Reports the Name member of tagAlarm as this value's screen tag dependency, unlike the
		/// empty arrays of the text-only triplets.
		/// </summary>
		public ITagProperty[] GetScreenTags2ddc4c86_fffb_4617_bdd0_0aaa7d1c3382()
		{return new ITagProperty[]{tagAlarm.GetMember(".Name").GetSubscribedProperty(0)};
		}

		public void Startup(Kernel.Logic.ILogicalUnit sender)
		{
			// Passes the fixed name "Startup" to the service client helper when the screen logic
			// starts.
			global::Kernel.AppClient.RunServiceClientHelper.RunServiceClient("Startup");		}
	}
}
