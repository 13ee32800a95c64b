/*
 * Bridges the presentation host's COM event interface to .NET delegates: each host event has a
 * delegate type, a method on the EApplication interface, an add_/remove_ pair on
 * EApplication_Event, and a delegate field with a forwarding method on EApplication_SinkHelper.
 * When the host calls a sink's method, the sink invokes the stored delegate if that field is set
 * and otherwise returns, so a sink that carries one handler ignores the other events. Each sink
 * keeps a cookie that the event provider's Finalize passes to Unadvise while it walks its list of
 * sinks, before it releases the connection point. Parameters declared ref bool Cancel are passed
 * by reference from the interface method through the delegate and back, so a handler's assignment
 * reaches the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace PowerPoint
{
	// Handler types for the application events, with the host's own parameters.
	public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);
	/// <summary>
	/// WindowBeforeRightClick and WindowBeforeDoubleClick both carry ref bool Cancel. The sink
	/// hands its own ref parameter straight to the delegate, so a handler that assigns Cancel
	/// changes the variable the host passed in.
	/// </summary>
	public delegate void EApplication_WindowBeforeRightClickEventHandler(Selection Sel, ref bool Cancel);
	public delegate void EApplication_WindowBeforeDoubleClickEventHandler(Selection Sel, ref bool Cancel);
	/// <summary>
	/// PresentationClose, PresentationBeforeClose and PresentationCloseFinal are three separate
	/// delegate types with separate fields and methods, so a handler added for one is not called
	/// for the others.
	/// </summary>
	public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);
	public delegate void EApplication_PresentationSaveEventHandler(Presentation Pres);
	public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);
	public delegate void EApplication_NewPresentationEventHandler(Presentation Pres);
	public delegate void EApplication_PresentationNewSlideEventHandler(Slide Sld);
	/// <summary>
	/// WindowActivate and WindowDeactivate pass both the presentation and its document window, in
	/// that order, matching the interface methods of the same names.
	/// </summary>
	public delegate void EApplication_WindowActivateEventHandler(Presentation Pres, DocumentWindow Wn);
	public delegate void EApplication_WindowDeactivateEventHandler(Presentation Pres, DocumentWindow Wn);
	public delegate void EApplication_SlideShowBeginEventHandler(SlideShowWindow Wn);
	public delegate void EApplication_SlideShowNextBuildEventHandler(SlideShowWindow Wn);
	public delegate void EApplication_SlideShowNextSlideEventHandler(SlideShowWindow Wn);
	public delegate void EApplication_SlideShowEndEventHandler(Presentation Pres);
	public delegate void EApplication_PresentationPrintEventHandler(Presentation Pres);
	/// <summary>
	/// SlideSelectionChanged and ColorSchemeChanged share a parameter list but are distinct
	/// delegate types, so a delegate of one type can't be assigned directly to the other's field.
	/// </summary>
	public delegate void EApplication_SlideSelectionChangedEventHandler(SlideRange SldRange);
	public delegate void EApplication_ColorSchemeChangedEventHandler(SlideRange SldRange);
	public delegate void EApplication_PresentationBeforeSaveEventHandler(Presentation Pres, ref bool Cancel);
	/// <summary>
	/// SlideShowNextClick is the only slide show event here with a second argument, the Effect,
	/// which the sink passes through unchanged.
	/// </summary>
	public delegate void EApplication_SlideShowNextClickEventHandler(SlideShowWindow Wn, Effect nEffect);
	public delegate void EApplication_AfterNewPresentationEventHandler(Presentation Pres);
	public delegate void EApplication_AfterPresentationOpenEventHandler(Presentation Pres);
	/// <summary>
	/// PresentationSync adds an MsoSyncEventType value that the sink forwards as it is; no value of
	/// it is checked in this code.
	/// </summary>
	public delegate void EApplication_PresentationSyncEventHandler(Presentation Pres, MsoSyncEventType SyncEventType);
	public delegate void EApplication_SlideShowOnNextEventHandler(SlideShowWindow Wn);
	public delegate void EApplication_SlideShowOnPreviousEventHandler(SlideShowWindow Wn);
	public delegate void EApplication_PresentationBeforeCloseEventHandler(Presentation Pres, ref bool Cancel);
	public delegate void EApplication_ProtectedViewWindowOpenEventHandler(ProtectedViewWindow ProtViewWindow);
	public delegate void EApplication_ProtectedViewWindowBeforeEditEventHandler(ProtectedViewWindow ProtViewWindow, ref bool Cancel);
	/// <summary>
	/// ProtectedViewWindowBeforeClose has three parameters, window, reason and ref Cancel, and the
	/// delegate keeps that order so the sink can pass them positionally.
	/// </summary>
	public delegate void EApplication_ProtectedViewWindowBeforeCloseEventHandler(ProtectedViewWindow ProtViewWindow, PpProtectedViewCloseReason ProtectedViewCloseReason, ref bool Cancel);
	public delegate void EApplication_ProtectedViewWindowActivateEventHandler(ProtectedViewWindow ProtViewWindow);
	public delegate void EApplication_ProtectedViewWindowDeactivateEventHandler(ProtectedViewWindow ProtViewWindow);
	public delegate void EApplication_PresentationCloseFinalEventHandler(Presentation Pres);
	/// <summary>
	/// AfterDragDropOnSlide carries the drop point as two float values, X then Y, which are
	/// forwarded without conversion.
	/// </summary>
	public delegate void EApplication_AfterDragDropOnSlideEventHandler(Slide Sld, float X, float Y);
	public delegate void EApplication_AfterShapeSizeChangeEventHandler(Shape shp);

	// The host's event interface. The application calls these methods on every sink advised on
	// the connection point for this interface identifier.
	[Guid("914934C2-5A91-11CF-8700-00AA0060263B")]
	public interface EApplication
	{
		/// <summary>
		/// The methods are declared in the same order as the delegate types above and the delegate
		/// fields of the sink helper, one per event.
		/// </summary>
		void WindowSelectionChange(Selection Sel);
		/// <summary>
		/// Every method here returns void. Where the host needs a result back, the signature uses
		/// ref bool Cancel rather than a return value.
		/// </summary>
		void WindowBeforeRightClick(Selection Sel, ref bool Cancel);
		void WindowBeforeDoubleClick(Selection Sel, ref bool Cancel);
		void PresentationClose(Presentation Pres);
		void PresentationSave(Presentation Pres);
		void PresentationOpen(Presentation Pres);
		void NewPresentation(Presentation Pres);
		void PresentationNewSlide(Slide Sld);
		void WindowActivate(Presentation Pres, DocumentWindow Wn);
		void WindowDeactivate(Presentation Pres, DocumentWindow Wn);
		void SlideShowBegin(SlideShowWindow Wn);
		void SlideShowNextBuild(SlideShowWindow Wn);
		void SlideShowNextSlide(SlideShowWindow Wn);
		/// <summary>
		/// SlideShowEnd takes the Presentation, not the SlideShowWindow that the other slide show
		/// events receive.
		/// </summary>
		void SlideShowEnd(Presentation Pres);
		void PresentationPrint(Presentation Pres);
		void SlideSelectionChanged(SlideRange SldRange);
		void ColorSchemeChanged(SlideRange SldRange);
		void PresentationBeforeSave(Presentation Pres, ref bool Cancel);
		void SlideShowNextClick(SlideShowWindow Wn, Effect nEffect);
		void AfterNewPresentation(Presentation Pres);
		void AfterPresentationOpen(Presentation Pres);
		void PresentationSync(Presentation Pres, MsoSyncEventType SyncEventType);
		void SlideShowOnNext(SlideShowWindow Wn);
		void SlideShowOnPrevious(SlideShowWindow Wn);
		void PresentationBeforeClose(Presentation Pres, ref bool Cancel);
		void ProtectedViewWindowOpen(ProtectedViewWindow ProtViewWindow);
		void ProtectedViewWindowBeforeEdit(ProtectedViewWindow ProtViewWindow, ref bool Cancel);
		void ProtectedViewWindowBeforeClose(ProtectedViewWindow ProtViewWindow, PpProtectedViewCloseReason ProtectedViewCloseReason, ref bool Cancel);
		void ProtectedViewWindowActivate(ProtectedViewWindow ProtViewWindow);
		void ProtectedViewWindowDeactivate(ProtectedViewWindow ProtViewWindow);
		void PresentationCloseFinal(Presentation Pres);
		void AfterDragDropOnSlide(Slide Sld, float X, float Y);
		void AfterShapeSizeChange(Shape shp);
	}

	// The add_/remove_ pairs that EApplication_EventProvider implements, one pair per event.
	public interface EApplication_Event
	{
		/// <summary>
		/// Each add_/remove_ pair takes the delegate type declared for its event, so the compiler
		/// rejects a handler meant for another event. A_1 is the handler passed in.
		/// </summary>
		void add_WindowSelectionChange(EApplication_WindowSelectionChangeEventHandler A_1);
		void remove_WindowSelectionChange(EApplication_WindowSelectionChangeEventHandler A_1);
		void add_WindowBeforeRightClick(EApplication_WindowBeforeRightClickEventHandler A_1);
		void remove_WindowBeforeRightClick(EApplication_WindowBeforeRightClickEventHandler A_1);
		void add_WindowBeforeDoubleClick(EApplication_WindowBeforeDoubleClickEventHandler A_1);
		void remove_WindowBeforeDoubleClick(EApplication_WindowBeforeDoubleClickEventHandler A_1);
		void add_PresentationClose(EApplication_PresentationCloseEventHandler A_1);
		void remove_PresentationClose(EApplication_PresentationCloseEventHandler A_1);
		void add_PresentationSave(EApplication_PresentationSaveEventHandler A_1);
		void remove_PresentationSave(EApplication_PresentationSaveEventHandler A_1);
		void add_PresentationOpen(EApplication_PresentationOpenEventHandler A_1);
		void remove_PresentationOpen(EApplication_PresentationOpenEventHandler A_1);
		void add_NewPresentation(EApplication_NewPresentationEventHandler A_1);
		void remove_NewPresentation(EApplication_NewPresentationEventHandler A_1);
		void add_PresentationNewSlide(EApplication_PresentationNewSlideEventHandler A_1);
		void remove_PresentationNewSlide(EApplication_PresentationNewSlideEventHandler A_1);
		void add_WindowActivate(EApplication_WindowActivateEventHandler A_1);
		void remove_WindowActivate(EApplication_WindowActivateEventHandler A_1);
		void add_WindowDeactivate(EApplication_WindowDeactivateEventHandler A_1);
		void remove_WindowDeactivate(EApplication_WindowDeactivateEventHandler A_1);
		void add_SlideShowBegin(EApplication_SlideShowBeginEventHandler A_1);
		void remove_SlideShowBegin(EApplication_SlideShowBeginEventHandler A_1);
		void add_SlideShowNextBuild(EApplication_SlideShowNextBuildEventHandler A_1);
		void remove_SlideShowNextBuild(EApplication_SlideShowNextBuildEventHandler A_1);
		void add_SlideShowNextSlide(EApplication_SlideShowNextSlideEventHandler A_1);
		void remove_SlideShowNextSlide(EApplication_SlideShowNextSlideEventHandler A_1);
		void add_SlideShowEnd(EApplication_SlideShowEndEventHandler A_1);
		void remove_SlideShowEnd(EApplication_SlideShowEndEventHandler A_1);
		void add_PresentationPrint(EApplication_PresentationPrintEventHandler A_1);
		void remove_PresentationPrint(EApplication_PresentationPrintEventHandler A_1);
		void add_SlideSelectionChanged(EApplication_SlideSelectionChangedEventHandler A_1);
		void remove_SlideSelectionChanged(EApplication_SlideSelectionChangedEventHandler A_1);
		void add_ColorSchemeChanged(EApplication_ColorSchemeChangedEventHandler A_1);
		void remove_ColorSchemeChanged(EApplication_ColorSchemeChangedEventHandler A_1);
		void add_PresentationBeforeSave(EApplication_PresentationBeforeSaveEventHandler A_1);
		void remove_PresentationBeforeSave(EApplication_PresentationBeforeSaveEventHandler A_1);
		void add_SlideShowNextClick(EApplication_SlideShowNextClickEventHandler A_1);
		void remove_SlideShowNextClick(EApplication_SlideShowNextClickEventHandler A_1);
		void add_AfterNewPresentation(EApplication_AfterNewPresentationEventHandler A_1);
		void remove_AfterNewPresentation(EApplication_AfterNewPresentationEventHandler A_1);
		void add_AfterPresentationOpen(EApplication_AfterPresentationOpenEventHandler A_1);
		void remove_AfterPresentationOpen(EApplication_AfterPresentationOpenEventHandler A_1);
		void add_PresentationSync(EApplication_PresentationSyncEventHandler A_1);
		void remove_PresentationSync(EApplication_PresentationSyncEventHandler A_1);
		void add_SlideShowOnNext(EApplication_SlideShowOnNextEventHandler A_1);
		void remove_SlideShowOnNext(EApplication_SlideShowOnNextEventHandler A_1);
		void add_SlideShowOnPrevious(EApplication_SlideShowOnPreviousEventHandler A_1);
		void remove_SlideShowOnPrevious(EApplication_SlideShowOnPreviousEventHandler A_1);
		void add_PresentationBeforeClose(EApplication_PresentationBeforeCloseEventHandler A_1);
		void remove_PresentationBeforeClose(EApplication_PresentationBeforeCloseEventHandler A_1);
		void add_ProtectedViewWindowOpen(EApplication_ProtectedViewWindowOpenEventHandler A_1);
		void remove_ProtectedViewWindowOpen(EApplication_ProtectedViewWindowOpenEventHandler A_1);
		void add_ProtectedViewWindowBeforeEdit(EApplication_ProtectedViewWindowBeforeEditEventHandler A_1);
		void remove_ProtectedViewWindowBeforeEdit(EApplication_ProtectedViewWindowBeforeEditEventHandler A_1);
		void add_ProtectedViewWindowBeforeClose(EApplication_ProtectedViewWindowBeforeCloseEventHandler A_1);
		void remove_ProtectedViewWindowBeforeClose(EApplication_ProtectedViewWindowBeforeCloseEventHandler A_1);
		void add_ProtectedViewWindowActivate(EApplication_ProtectedViewWindowActivateEventHandler A_1);
		void remove_ProtectedViewWindowActivate(EApplication_ProtectedViewWindowActivateEventHandler A_1);
		void add_ProtectedViewWindowDeactivate(EApplication_ProtectedViewWindowDeactivateEventHandler A_1);
		void remove_ProtectedViewWindowDeactivate(EApplication_ProtectedViewWindowDeactivateEventHandler A_1);
		void add_PresentationCloseFinal(EApplication_PresentationCloseFinalEventHandler A_1);
		void remove_PresentationCloseFinal(EApplication_PresentationCloseFinalEventHandler A_1);
		void add_AfterDragDropOnSlide(EApplication_AfterDragDropOnSlideEventHandler A_1);
		void remove_AfterDragDropOnSlide(EApplication_AfterDragDropOnSlideEventHandler A_1);
		void add_AfterShapeSizeChange(EApplication_AfterShapeSizeChangeEventHandler A_1);
		void remove_AfterShapeSizeChange(EApplication_AfterShapeSizeChangeEventHandler A_1);
	}

	// One sink per added handler: only the delegate field of its own event is set, the rest
	// stay null, and the methods for those other events do nothing.
	public sealed class EApplication_SinkHelper : EApplication
	{
		/// <summary>
		/// Finalize passes this value to the connection point's Unadvise for this sink, so it has
		/// to hold the cookie that Advise returned when the sink was connected. It is a public
		/// field so that the provider can read it directly.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Every delegate field starts null. A field that stays null makes its event method return
		/// without doing anything, and a non-null field is invoked with the host's arguments.
		/// Nothing in this class assigns these fields, so only code outside it can set a handler.
		/// </summary>
		public EApplication_WindowSelectionChangeEventHandler m_WindowSelectionChangeDelegate = null;
		public EApplication_WindowBeforeRightClickEventHandler m_WindowBeforeRightClickDelegate = null;
		public EApplication_WindowBeforeDoubleClickEventHandler m_WindowBeforeDoubleClickDelegate = null;
		public EApplication_PresentationCloseEventHandler m_PresentationCloseDelegate = null;
		public EApplication_PresentationSaveEventHandler m_PresentationSaveDelegate = null;
		public EApplication_PresentationOpenEventHandler m_PresentationOpenDelegate = null;
		public EApplication_NewPresentationEventHandler m_NewPresentationDelegate = null;
		public EApplication_PresentationNewSlideEventHandler m_PresentationNewSlideDelegate = null;
		public EApplication_WindowActivateEventHandler m_WindowActivateDelegate = null;
		public EApplication_WindowDeactivateEventHandler m_WindowDeactivateDelegate = null;
		public EApplication_SlideShowBeginEventHandler m_SlideShowBeginDelegate = null;
		public EApplication_SlideShowNextBuildEventHandler m_SlideShowNextBuildDelegate = null;
		public EApplication_SlideShowNextSlideEventHandler m_SlideShowNextSlideDelegate = null;
		public EApplication_SlideShowEndEventHandler m_SlideShowEndDelegate = null;
		public EApplication_PresentationPrintEventHandler m_PresentationPrintDelegate = null;
		public EApplication_SlideSelectionChangedEventHandler m_SlideSelectionChangedDelegate = null;
		public EApplication_ColorSchemeChangedEventHandler m_ColorSchemeChangedDelegate = null;
		public EApplication_PresentationBeforeSaveEventHandler m_PresentationBeforeSaveDelegate = null;
		public EApplication_SlideShowNextClickEventHandler m_SlideShowNextClickDelegate = null;
		public EApplication_AfterNewPresentationEventHandler m_AfterNewPresentationDelegate = null;
		public EApplication_AfterPresentationOpenEventHandler m_AfterPresentationOpenDelegate = null;
		public EApplication_PresentationSyncEventHandler m_PresentationSyncDelegate = null;
		public EApplication_SlideShowOnNextEventHandler m_SlideShowOnNextDelegate = null;
		public EApplication_SlideShowOnPreviousEventHandler m_SlideShowOnPreviousDelegate = null;
		public EApplication_PresentationBeforeCloseEventHandler m_PresentationBeforeCloseDelegate = null;
		public EApplication_ProtectedViewWindowOpenEventHandler m_ProtectedViewWindowOpenDelegate = null;
		public EApplication_ProtectedViewWindowBeforeEditEventHandler m_ProtectedViewWindowBeforeEditDelegate = null;
		public EApplication_ProtectedViewWindowBeforeCloseEventHandler m_ProtectedViewWindowBeforeCloseDelegate = null;
		public EApplication_ProtectedViewWindowActivateEventHandler m_ProtectedViewWindowActivateDelegate = null;
		public EApplication_ProtectedViewWindowDeactivateEventHandler m_ProtectedViewWindowDeactivateDelegate = null;
		public EApplication_PresentationCloseFinalEventHandler m_PresentationCloseFinalDelegate = null;
		public EApplication_AfterDragDropOnSlideEventHandler m_AfterDragDropOnSlideDelegate = null;
		public EApplication_AfterShapeSizeChangeEventHandler m_AfterShapeSizeChangeDelegate = null;

		/// <summary>
		/// The field is checked before the call because invoking a null delegate throws
		/// NullReferenceException; with the check, an event that has no handler is a no-op.
		/// </summary>
		public void WindowSelectionChange(Selection Sel)
		{
			if (m_WindowSelectionChangeDelegate != null)
			{
				// The Selection object is handed over exactly as received; the sink neither reads
				// nor keeps it.
				m_WindowSelectionChangeDelegate(Sel);
			}
		}

		/// <summary>
		/// Cancel arrives by reference and is passed on by reference, so whatever the handler
		/// leaves in it is what the caller reads after this method returns. With no handler, Cancel
		/// comes back with the value it had on entry.
		/// </summary>
		public void WindowBeforeRightClick(Selection Sel, ref bool Cancel)
		{
			if (m_WindowBeforeRightClickDelegate != null)
			{
				m_WindowBeforeRightClickDelegate(Sel, ref Cancel);
			}
		}

		public void WindowBeforeDoubleClick(Selection Sel, ref bool Cancel)
		{
			if (m_WindowBeforeDoubleClickDelegate != null)
			{
				m_WindowBeforeDoubleClickDelegate(Sel, ref Cancel);
			}
		}

		/// <summary>
		/// PresentationClose, like every single-argument forwarder in this class, has the same
		/// shape: a null test, then a call with the argument unchanged.
		/// </summary>
		public void PresentationClose(Presentation Pres)
		{
			if (m_PresentationCloseDelegate != null)
			{
				m_PresentationCloseDelegate(Pres);
			}
		}

		public void PresentationSave(Presentation Pres)
		{
			if (m_PresentationSaveDelegate != null)
			{
				m_PresentationSaveDelegate(Pres);
			}
		}

		public void PresentationOpen(Presentation Pres)
		{
			if (m_PresentationOpenDelegate != null)
			{
				m_PresentationOpenDelegate(Pres);
			}
		}

		public void NewPresentation(Presentation Pres)
		{
			if (m_NewPresentationDelegate != null)
			{
				m_NewPresentationDelegate(Pres);
			}
		}

		public void PresentationNewSlide(Slide Sld)
		{
			if (m_PresentationNewSlideDelegate != null)
			{
				m_PresentationNewSlideDelegate(Sld);
			}
		}

		/// <summary>
		/// Both arguments are forwarded in their declared order, the presentation first and the
		/// window second.
		/// </summary>
		public void WindowActivate(Presentation Pres, DocumentWindow Wn)
		{
			if (m_WindowActivateDelegate != null)
			{
				m_WindowActivateDelegate(Pres, Wn);
			}
		}

		public void WindowDeactivate(Presentation Pres, DocumentWindow Wn)
		{
			if (m_WindowDeactivateDelegate != null)
			{
				m_WindowDeactivateDelegate(Pres, Wn);
			}
		}

		public void SlideShowBegin(SlideShowWindow Wn)
		{
			if (m_SlideShowBeginDelegate != null)
			{
				m_SlideShowBeginDelegate(Wn);
			}
		}

		public void SlideShowNextBuild(SlideShowWindow Wn)
		{
			if (m_SlideShowNextBuildDelegate != null)
			{
				m_SlideShowNextBuildDelegate(Wn);
			}
		}

		public void SlideShowNextSlide(SlideShowWindow Wn)
		{
			if (m_SlideShowNextSlideDelegate != null)
			{
				m_SlideShowNextSlideDelegate(Wn);
			}
		}

		public void SlideShowEnd(Presentation Pres)
		{
			if (m_SlideShowEndDelegate != null)
			{
				m_SlideShowEndDelegate(Pres);
			}
		}

		public void PresentationPrint(Presentation Pres)
		{
			if (m_PresentationPrintDelegate != null)
			{
				m_PresentationPrintDelegate(Pres);
			}
		}

		public void SlideSelectionChanged(SlideRange SldRange)
		{
			if (m_SlideSelectionChangedDelegate != null)
			{
				m_SlideSelectionChangedDelegate(SldRange);
			}
		}

		public void ColorSchemeChanged(SlideRange SldRange)
		{
			if (m_ColorSchemeChangedDelegate != null)
			{
				m_ColorSchemeChangedDelegate(SldRange);
			}
		}

		/// <summary>
		/// PresentationBeforeSave forwards Cancel the same way as the window click events do: a
		/// handler that sets it to true leaves true in the caller's variable.
		/// </summary>
		public void PresentationBeforeSave(Presentation Pres, ref bool Cancel)
		{
			if (m_PresentationBeforeSaveDelegate != null)
			{
				m_PresentationBeforeSaveDelegate(Pres, ref Cancel);
			}
		}

		/// <summary>
		/// The Effect argument goes to the handler as received; nothing here inspects it.
		/// </summary>
		public void SlideShowNextClick(SlideShowWindow Wn, Effect nEffect)
		{
			if (m_SlideShowNextClickDelegate != null)
			{
				m_SlideShowNextClickDelegate(Wn, nEffect);
			}
		}

		public void AfterNewPresentation(Presentation Pres)
		{
			if (m_AfterNewPresentationDelegate != null)
			{
				m_AfterNewPresentationDelegate(Pres);
			}
		}

		public void AfterPresentationOpen(Presentation Pres)
		{
			if (m_AfterPresentationOpenDelegate != null)
			{
				m_AfterPresentationOpenDelegate(Pres);
			}
		}

		/// <summary>
		/// The MsoSyncEventType value is passed through, and any value, including one without a
		/// named member, reaches the handler unchanged.
		/// </summary>
		public void PresentationSync(Presentation Pres, MsoSyncEventType SyncEventType)
		{
			if (m_PresentationSyncDelegate != null)
			{
				m_PresentationSyncDelegate(Pres, SyncEventType);
			}
		}

		public void SlideShowOnNext(SlideShowWindow Wn)
		{
			if (m_SlideShowOnNextDelegate != null)
			{
				m_SlideShowOnNextDelegate(Wn);
			}
		}

		public void SlideShowOnPrevious(SlideShowWindow Wn)
		{
			if (m_SlideShowOnPreviousDelegate != null)
			{
				m_SlideShowOnPreviousDelegate(Wn);
			}
		}

		/// <summary>
		/// This follows the same pattern as PresentationBeforeSave. PresentationCloseFinal, unlike
		/// this method, has no Cancel parameter.
		/// </summary>
		public void PresentationBeforeClose(Presentation Pres, ref bool Cancel)
		{
			if (m_PresentationBeforeCloseDelegate != null)
			{
				m_PresentationBeforeCloseDelegate(Pres, ref Cancel);
			}
		}

		public void ProtectedViewWindowOpen(ProtectedViewWindow ProtViewWindow)
		{
			if (m_ProtectedViewWindowOpenDelegate != null)
			{
				m_ProtectedViewWindowOpenDelegate(ProtViewWindow);
			}
		}

		public void ProtectedViewWindowBeforeEdit(ProtectedViewWindow ProtViewWindow, ref bool Cancel)
		{
			if (m_ProtectedViewWindowBeforeEditDelegate != null)
			{
				m_ProtectedViewWindowBeforeEditDelegate(ProtViewWindow, ref Cancel);
			}
		}

		/// <summary>
		/// The reason and Cancel are forwarded by position after the window, and Cancel is the only
		/// one of the three passed by reference.
		/// </summary>
		public void ProtectedViewWindowBeforeClose(ProtectedViewWindow ProtViewWindow, PpProtectedViewCloseReason ProtectedViewCloseReason, ref bool Cancel)
		{
			if (m_ProtectedViewWindowBeforeCloseDelegate != null)
			{
				m_ProtectedViewWindowBeforeCloseDelegate(ProtViewWindow, ProtectedViewCloseReason, ref Cancel);
			}
		}

		public void ProtectedViewWindowActivate(ProtectedViewWindow ProtViewWindow)
		{
			if (m_ProtectedViewWindowActivateDelegate != null)
			{
				m_ProtectedViewWindowActivateDelegate(ProtViewWindow);
			}
		}

		public void ProtectedViewWindowDeactivate(ProtectedViewWindow ProtViewWindow)
		{
			if (m_ProtectedViewWindowDeactivateDelegate != null)
			{
				m_ProtectedViewWindowDeactivateDelegate(ProtViewWindow);
			}
		}

		public void PresentationCloseFinal(Presentation Pres)
		{
			if (m_PresentationCloseFinalDelegate != null)
			{
				m_PresentationCloseFinalDelegate(Pres);
			}
		}

		/// <summary>
		/// X and Y go to the handler as the float values the caller passed; no scaling or rounding
		/// happens here.
		/// </summary>
		public void AfterDragDropOnSlide(Slide Sld, float X, float Y)
		{
			if (m_AfterDragDropOnSlideDelegate != null)
			{
				m_AfterDragDropOnSlideDelegate(Sld, X, Y);
			}
		}

		/// <summary>
		/// This is the last forwarder, and it follows the same null-check pattern as every method
		/// above it.
		/// </summary>
		public void AfterShapeSizeChange(Shape shp)
		{
			if (m_AfterShapeSizeChangeDelegate != null)
			{
				m_AfterShapeSizeChangeDelegate(shp);
			}
		}
	}

	internal sealed partial class EApplication_EventProvider
	{
		// Called by Dispose. Unadvises every sink still advised, releases the connection point and
		// clears both fields, so a later add_ starts over with Init. It never throws.
		public void Finalize()
		{
			// Locking the provider instance makes any other code that locks the same object wait
			// until the sinks are unadvised and both fields are cleared. It also keeps two
			// Finalize calls from running the block at the same time.
			lock (this)
			{
				try
				{
					// A null connection point means there is nothing advised to undo, for example
					// after an earlier Finalize, so the whole block is skipped.
					if (m_ConnectionPoint != null)
					{
						// Each sink helper in the list is unadvised with its own cookie. If one
						// Unadvise throws, the loop stops there, and the fields below keep their
						// values because the catch is reached before they are cleared.
						foreach (EApplication_SinkHelper sink in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						}
						// The reference is copied to a local so that the field can be set to null
						// before the release. Once it is null, the check above skips this block on
						// any later call.
						IConnectionPoint connectionPoint = m_ConnectionPoint;
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						// ReleaseComObject decrements the runtime callable wrapper's reference
						// count for the connection point. After the field is cleared, the local
						// copy is the only reference this method still holds.
						Marshal.ReleaseComObject(connectionPoint);
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
