// The start: does the SmartView runtime's part for the screen ScrDynTagTpl01, through the stand-in in stubs/.
// Arguments: the alarm tags, as PATH=NAME (for example /Plant/Boiler1="Boiler 1 over temperature").
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ConfigSuite;
using Graphics;
using Graphics.Objects.ScriptObjects;
using Kernel.Tag;
using SmartView.CustomLogic;

// Each argument is split at its first '=' only, so an alarm name that itself contains '=' stays
// whole; an argument with no '=' gives a single part, and alarmTag[1] below then throws
// IndexOutOfRangeException.
string[][] alarmTags = args.Select(arg => arg.Split('=', 2)).ToArray();
foreach (string[] alarmTag in alarmTags)
{
	// The name is stored under the member path PATH.Name, which "#tagAlarm.Name" resolves to once
	// tagAlarm is bound to PATH. For example, /Plant/Boiler1=Boiler 1 sets /Plant/Boiler1.Name to
	// "Boiler 1".
	TagTable.Set(alarmTag[0] + ".Name", alarmTag[1]);
}

GDocument document = new GDocument(Path.Combine(AppContext.BaseDirectory, "Screens", "ScrDynTagTpl01.txt"));
ScrDynTagTpl01 screen = new ScrDynTagTpl01();
// Document is assigned before Startup and OnOpen are called, the same order the tests use.
screen.Document = document;
screen.Startup(document);
screen.OnOpen(document);
Console.WriteLine("TextBox3:\n" + ((ITextBox)document.getScriptGraphicObjectByName("TextBox3")).Text);

// The handlers are registered after OnOpen, so only the setScreenTag calls below can print these
// lines.
screen.RegisterOnScreenTagChanging(screenTag => Console.WriteLine("ScreenTagChanging: " + screenTag));
screen.RegisterOnScreenTagChanged(screenTag => Console.WriteLine("ScreenTagChanged: " + screenTag));
foreach (string[] alarmTag in alarmTags)
{
	screen.setScreenTag("tagAlarm", new ScriptTagWrapper(alarmTag[0]));
	Console.WriteLine("Alarm name text: " + screen.Func____2ddc4c86_fffb_4617_bdd0_0aaa7d1c3382(new ITagProperty[0]));
	Console.WriteLine("getScreenTagValue(\"#tagAlarm.Name\"): " + screen.getScreenTagValue("#tagAlarm.Name"));
}

// Each public Func____<id> method is paired by name with GetTags<id> and GetScreenTags<id>; if
// either is missing, GetMethod returns null and Invoke throws NullReferenceException.
foreach (MethodInfo func in typeof(ScrDynTagTpl01).GetMethods().Where(method => method.Name.StartsWith("Func____")))
{
	string id = func.Name.Substring("Func____".Length);
	ITagProperty[] tags = (ITagProperty[])typeof(ScrDynTagTpl01).GetMethod("GetTags" + id).Invoke(screen, null);
	ITagProperty[] screenTags = (ITagProperty[])typeof(ScrDynTagTpl01).GetMethod("GetScreenTags" + id).Invoke(screen, null);
	// property?.Name lets a null entry in either array print as an empty name instead of throwing.
	Console.WriteLine(id + ": " + func.Invoke(screen, new object[] { tags }) + " (subscribes to: " + string.Join(", ", tags.Concat(screenTags).Select(property => property?.Name)) + ")");
}

screen.Button2_MouseUp(document);
screen.Dispose();
// The count includes only objects whose Dispose ran, out of all those loaded from the layout file.
Console.WriteLine("Objects disposed: " + document.Objects.Values.Count(graphicObject => graphicObject.IsDisposed));
