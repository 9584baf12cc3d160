// Stands in for the SmartView runtime: what the host calls on a screen logic, and the screen tag events.
using Graphics;
using Kernel.Helpers;
using Kernel.Tag;

namespace Kernel.Logic
{
	public interface ILogicalUnit
	{
	}

	public interface IDocumentLogic
	{
		IGDocumentWrapper Document { set; }
		void setScreenTag(string varName, ScriptTagWrapper tag);
		ScriptTagWrapper getScreenTag(string varName);
		object getScreenTagValue(string screenTagExpr);
		void RegisterOnScreenTagChanging(ScreenTagChangingHandler handler);
		void UnregisterOnScreenTagChanging(ScreenTagChangingHandler handler);
		void RegisterOnScreenTagChanged(ScreenTagChangedHandler handler);
		void UnregisterOnScreenTagChanged(ScreenTagChangedHandler handler);
	}
}

namespace Kernel.Helpers
{
	public delegate void ScreenTagChangingHandler(string screenTag);
	public delegate void ScreenTagChangedHandler(string screenTag);
}
