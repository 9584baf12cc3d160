// The screen's jobs, run as the host runs them: the document loaded from the shipped layout, Document set,
// handlers called by name. One class, so that its tests never run in parallel against the runtime's static state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ConfigSuite;
using Graphics;
using Graphics.Objects.ScriptObjects;
using Kernel;
using Kernel.AppClient;
using Kernel.Helpers;
using Kernel.Messages;
using Kernel.Tag;
using LanguageEditor;
using Xunit;

namespace SmartView.CustomLogic.Tests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so the document and screen start fresh every
	/// time. TagTable, RuntimeLogger, RunServiceClientHelper and LanguageRuntime are static,
	/// though, and keep whatever earlier tests left in them.
	/// </summary>
	public class ScrDynTagTpl01Tests
	{
		private readonly GDocument m_document = new GDocument(Path.Combine(AppContext.BaseDirectory, "Screens", "ScrDynTagTpl01.txt"));
		private readonly ScrDynTagTpl01 m_screen = new ScrDynTagTpl01();

		public ScrDynTagTpl01Tests()
		{
			// Set replaces any entry under the same path, so running this for every test still
			// leaves a single Boiler1 name.
			TagTable.Set("/Plant/Boiler1.Name", "Boiler 1 over temperature");
			m_screen.Document = m_document;
		}

		[Fact]
		public void OpenFillsTextBox3WithTheDefaultMessage()
		{
			m_screen.OnOpen(m_document);
			Assert.StartsWith("Dear user,", ((ITextBox)m_document.getScriptGraphicObjectByName("TextBox3")).Text);
		}

		[Fact]
		public void StartupRunsTheStartupServiceClient()
		{
			m_screen.Startup(m_document);
			// Last() is used because Ran only grows and already holds the calls made by earlier
			// tests.
			Assert.Equal("Startup", RunServiceClientHelper.Ran.Last());
		}

		[Fact]
		public void TagAlarmChangeRaisesChangingThenChangedOnceEach()
		{
			List<string> raised = new List<string>();
			ScreenTagChangingHandler changing = screenTag => raised.Add("Changing " + screenTag);
			m_screen.RegisterOnScreenTagChanging(changing);
			// The same delegate is registered twice, yet the assertion below expects a single
			// Changing event.
			m_screen.RegisterOnScreenTagChanging(changing);
			m_screen.RegisterOnScreenTagChanged(screenTag => raised.Add("Changed " + screenTag));

			m_screen.setScreenTag("TagAlarm", new ScriptTagWrapper("/Plant/Boiler1"));
			// The screen tag name is matched regardless of case: it is set as TagAlarm and read
			// back as TAGALARM.
			Assert.Equal("/Plant/Boiler1", m_screen.getScreenTag("TAGALARM")._Name);
			// Binding the same path again under another casing is expected to raise no events.
			m_screen.setScreenTag("tagAlarm", new ScriptTagWrapper("/Plant/Boiler1"));
			// tagOther is expected to raise no events and to stay unbound, as the null from
			// getScreenTag shows.
			m_screen.setScreenTag("tagOther", new ScriptTagWrapper("/Plant/Pump2"));
			Assert.Equal(new[] { "Changing tagAlarm", "Changed tagAlarm" }, raised);
			Assert.Null(m_screen.getScreenTag("tagOther"));

			m_screen.UnregisterOnScreenTagChanging(changing);
			// With Changing unregistered, only Changed fires, so exactly one entry is added to the
			// list.
			m_screen.setScreenTag("tagAlarm", new ScriptTagWrapper("/Plant/Pump2"));
			Assert.Equal(new[] { "Changing tagAlarm", "Changed tagAlarm", "Changed tagAlarm" }, raised);
		}

		[Fact]
		public void ScreenTagValueIsTheBoundTagsMemberValue()
		{
			m_screen.setScreenTag("tagAlarm", new ScriptTagWrapper("/Plant/Boiler1"));
			Assert.Equal("Boiler 1 over temperature", m_screen.getScreenTagValue("#tagAlarm.Name"));
			// An unbound screen tag is expected to give null rather than throw.
			Assert.Null(m_screen.getScreenTagValue("#tagOther.Name"));
		}

		[Fact]
		public void DynamicTextsComeFromTheActiveLanguageAndTheBoundTag()
		{
			// The text is stored for the active language and stays in the static table for the
			// tests that follow.
			LanguageRuntime.SetValue(LanguageRuntime.Language, "Close", "Schließen");
			m_screen.setScreenTag("tagAlarm", new ScriptTagWrapper("/Plant/Boiler1"));
			Assert.Equal("Schließen", m_screen.Func____3d5d6521_da6b_4188_a213_5d30349a7024(new ITagProperty[0]));
			Assert.Equal("Limit", m_screen.Func____7d78ade2_2bb1_454e_b5ed_1addf637bbf5(new ITagProperty[0]));
			Assert.Equal("Boiler 1 over temperature", m_screen.Func____2ddc4c86_fffb_4617_bdd0_0aaa7d1c3382(new ITagProperty[0]));
			// The dynamic text subscribes to exactly one screen tag property, the member path of
			// the bound alarm tag.
			Assert.Equal("/Plant/Boiler1.Name", Assert.Single(m_screen.GetScreenTags2ddc4c86_fffb_4617_bdd0_0aaa7d1c3382()).Name);
		}

		[Fact]
		public void Button2MouseUpLogsOneCriticalCustomScriptsEntry()
		{
			// Entries is static, so only the entries added after this count are checked.
			int before = RuntimeLogger.Entries.Count;
			m_screen.Button2_MouseUp(m_document);
			var entry = Assert.Single(RuntimeLogger.Entries.Skip(before));
			Assert.Equal((LogLevel.MessageSeverity.Critical, RuntimeSource.CustomScripts), (entry.Severity, entry.Source));
			Assert.Contains("'Button2_MouseUp'", entry.Message);
		}

		[Fact]
		public void DisposeDisposesAllTwentyEightBoundObjects()
		{
			m_screen.Dispose();
			// IsDisposed becomes true only through Dispose, so this counts the objects the screen
			// disposed.
			Assert.Equal(28, m_document.Objects.Values.Count(graphicObject => graphicObject.IsDisposed));
		}
	}
}
