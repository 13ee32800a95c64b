// Part of the stand-in for WPS Presentation, the host program: empty stand-ins for types only the application events name.
namespace PowerPoint
{
	public class SlideShowWindow
	{
	}

	public class ProtectedViewWindow
	{
	}

	public enum MsoSyncEventType
	{
	}

	public enum PpProtectedViewCloseReason
	{
	}
}
