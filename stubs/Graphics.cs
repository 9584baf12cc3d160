// Stands in for the SmartView runtime: a plain window, and a document built from a screen layout file
// (one object a line, kind then name) whose objects know when they were disposed. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using Graphics.Objects;
using Graphics.Objects.ScriptObjects;
using Kernel.Logic;

namespace Graphics
{
	public interface IGWindow
	{
		double Width { get; set; }
		double Height { get; set; }
		double Left { get; set; }
		double Top { get; set; }
		string Title { get; set; }
		void Maximize();
		void Minimize();
		void Restore();
		void Close();
		void Print(string title);
	}

	public interface IGDocumentWrapper
	{
		IGWindow getWindow();
		object getScriptGraphicObjectByName(string name);
	}

	public class GWindow : IGWindow
	{
		public double Width { get; set; }
		public double Height { get; set; }
		public double Left { get; set; }
		public double Top { get; set; }
		public string Title { get; set; }
		public void Maximize() { }
		public void Minimize() { }
		public void Restore() { }
		public void Close() { }
		public void Print(string title) { }
	}

	public class GDocument : IGDocumentWrapper, ILogicalUnit
	{
		private readonly IGWindow m_oWindow = new GWindow();

		public readonly Dictionary<string, GraphicObject> Objects = new Dictionary<string, GraphicObject>();

		public GDocument(string layoutFile)
		{
			foreach (string line in File.ReadAllLines(layoutFile))
			{
				string[] parts = line.Split(' ');
				Objects[parts[1]] = parts[0] switch
				{
					"TextBox" => new TextBox(),
					"Button" => new Button(),
					"Bitmap" => new Bitmap(),
					"Label" => new Label(),
					"CheckBox" => new CheckBox(),
					"UserObject" => new UserObject(),
					_ => throw new InvalidDataException("Unknown object kind: " + parts[0])
				};
			}
		}

		public IGWindow getWindow()
		{
			return m_oWindow;
		}

		public object getScriptGraphicObjectByName(string name)
		{
			return Objects.TryGetValue(name, out GraphicObject graphicObject) ? graphicObject : null;
		}
	}
}

namespace Graphics.Objects.ScriptObjects
{
	public interface ITextBox : IDisposable
	{
		string Text { get; set; }
	}

	public interface IButton : IDisposable { }
	public interface IBitmap : IDisposable { }
	public interface ILabel : IDisposable { }
	public interface ICheckBox : IDisposable { }
	public interface IUserObject : IDisposable { }
}

namespace Graphics.Objects
{
	public abstract class GraphicObject : IDisposable
	{
		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			IsDisposed = true;
		}
	}

	public class TextBox : GraphicObject, ITextBox
	{
		public string Text { get; set; }
	}

	public class Button : GraphicObject, IButton { }
	public class Bitmap : GraphicObject, IBitmap { }
	public class Label : GraphicObject, ILabel { }
	public class CheckBox : GraphicObject, ICheckBox { }
	public class UserObject : GraphicObject, IUserObject { }
}
