using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace PowerPoint
{
	//Simple wrapper around basic COM connection point functionality
	internal sealed partial class EApplication_EventProvider : PowerPoint.EApplication_Event, IDisposable
	{

		/// <summary>
		/// Held weakly so this provider does not keep the application's container object alive. It
		/// is only dereferenced in Init.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds one sink per added handler, in the order the handlers were added. It is null while
		/// no handler is attached and non-null exactly while m_ConnectionPoint is non-null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// It is non-null only while at least one sink is advised. The add_ methods use null here
		/// as the signal to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called lazily by the first add_ method and again after the last handler has been
		/// removed. It resolves the connection point once, and every sink created afterwards is
		/// advised on it. The container is read through the weak reference, so it must still be
		/// alive when this runs.
		/// </summary>
		private void Init()
		{
			// Look up private COM interface
			IConnectionPoint ConnectionPoint = null;
			// The interface identifier of the event interface whose connection point is requested.
			// Every sink advised here must be able to receive calls on this interface.
			Guid consGuid = new Guid("914934C2-5A91-11CF-8700-00AA0060263B");
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref consGuid, out ConnectionPoint);
			// The connection point is cached. All add_ and remove_ methods share it until the last
			// sink is unadvised.
			m_ConnectionPoint = (IConnectionPoint)ConnectionPoint;
			// A fresh list is created each time Init runs. The remove_ methods set the list to
			// null when they drop the connection point, so the list and the connection point
			// always become null or non-null together.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_WindowSelectionChangeEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_WindowSelectionChange" event handler
// *
// ******************************************************************/
		public void add_WindowSelectionChange(EApplication_WindowSelectionChangeEventHandler A_1)
		{
			// A single lock on this instance serializes every add_ and remove_ method. They all
			// share one list and one connection point, so two events being added and removed at
			// the same time cannot corrupt either one.
			lock (this)
			{
				// Either this is the first handler, or the previous last handler has been removed.
				// In both cases the connection point and the list must be set up again before
				// Advise.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// Every handler gets its own sink and its own cookie, even when the same handler
				// is added twice. Adding the same delegate twice therefore produces two advises,
				// and removing it fully takes two remove calls.
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				// If Advise throws, the sink is never added to the list. The list then never holds
				// a sink without a valid cookie.
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				// The cookie is the only way to unadvise this sink later. It must be stored on the
				// sink that goes into the list.
				EventSink.m_dwCookie = aCookie;
				// Only the field for this one event is set. Every other delegate field on this
				// sink stays null, and the remove_ methods rely on that null check to skip sinks
				// that belong to other events.
				EventSink.m_WindowSelectionChangeDelegate = A_1;
				// This is added last, after Advise has succeeded, so the count in the list matches
				// the number of live advises.
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_WindowSelectionChangeEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_WindowSelectionChange" event handler
// *
// ******************************************************************/
		public void remove_WindowSelectionChange(EApplication_WindowSelectionChangeEventHandler A_1)
		{
			// This takes the same lock as the add_ methods, so a sink cannot be added while the
			// list is being scanned or cleared.
			lock (this)
			{
				// The list is null when no handler has ever been added, or after the last one was
				// removed. Removing in that state does nothing, and so does removing a handler
				// that was never added.
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before the removal. A value of 1 here means the list
					// becomes empty after RemoveAt, and that is what the check below tests.
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						// Every sink in the list is visited. Sinks created for other events have a
						// null field for this event and fail the test below.
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate equality compares the target and the method. An equal but
						// separately created delegate therefore matches. A null A_1 never matches,
						// because Equals(null) is false.
						if ((item.m_WindowSelectionChangeDelegate != null)
						&&(item.m_WindowSelectionChangeDelegate.Equals(A_1)))
						{
							// The sink leaves the list before Unadvise. The loop breaks right
							// after, so the shifted indexes and the stale count are never used
							// again.
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise stops the application from calling this sink. It uses the
							// cookie stored when the sink was added.
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							// The sink just removed was the only one left, so the connection
							// itself is released.
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								// Nulling the field makes the next add_ call run Init again
								// instead of using a released object.
								m_ConnectionPoint = null;
								// Resetting the list to null keeps it paired with the connection
								// point. It also turns later remove_ calls into no-ops until a
								// handler is added again.
								m_aEventSinkHelpers = null;
							}
							// Only the first matching sink is removed per call. With a handler
							// added twice (two sinks), one remove call leaves one sink still
							// advised.
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_WindowBeforeRightClickEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_WindowBeforeRightClick" event handler
// *
// ******************************************************************/
		public void add_WindowBeforeRightClick(EApplication_WindowBeforeRightClickEventHandler A_1)
		{
			// This follows the same pattern as add_WindowSelectionChange: one new sink and one
			// Advise per call, under the shared lock.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				// The sink carries only the WindowBeforeRightClick delegate. All other event
				// fields stay null.
				EventSink.m_WindowBeforeRightClickDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_WindowBeforeRightClickEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_WindowBeforeRightClick" event handler
// *
// ******************************************************************/
		public void remove_WindowBeforeRightClick(EApplication_WindowBeforeRightClickEventHandler A_1)
		{
			// This follows the same pattern as remove_WindowSelectionChange. Only the first
			// matching sink is unadvised, and the connection is released when it was the last one.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						// The null check skips sinks created for other events, whose
						// WindowBeforeRightClick field was never set.
						if ((item.m_WindowBeforeRightClickDelegate != null)
						&&(item.m_WindowBeforeRightClickDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							// A count of 1 taken before the removal means the list is now empty.
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_WindowBeforeDoubleClickEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_WindowBeforeDoubleClick" event handler
// *
// ******************************************************************/
		public void add_WindowBeforeDoubleClick(EApplication_WindowBeforeDoubleClickEventHandler A_1)
		{
			// One sink and one cookie per added WindowBeforeDoubleClick handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_WindowBeforeDoubleClickDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_WindowBeforeDoubleClickEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_WindowBeforeDoubleClick" event handler
// *
// ******************************************************************/
		public void remove_WindowBeforeDoubleClick(EApplication_WindowBeforeDoubleClickEventHandler A_1)
		{
			// Removes the first sink whose WindowBeforeDoubleClick delegate equals A_1. Unknown or
			// null handlers leave everything unchanged.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_WindowBeforeDoubleClickDelegate != null)
						&&(item.m_WindowBeforeDoubleClickDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							// This was the last sink, so the connection point is released and both
							// fields are reset. The next add_ then re-initializes them.
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationCloseEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationClose" event handler
// *
// ******************************************************************/
		public void add_PresentationClose(EApplication_PresentationCloseEventHandler A_1)
		{
			// One sink per PresentationClose handler. The cookie is stored before the delegate is
			// attached.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationCloseEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationClose" event handler
// *
// ******************************************************************/
		public void remove_PresentationClose(EApplication_PresentationCloseEventHandler A_1)
		{
			// Removes one matching PresentationClose sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationCloseDelegate != null)
						&&(item.m_PresentationCloseDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							// This closes the connection when the removed sink was the only one of
							// any event type. Sinks for other events keep it open.
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationSaveEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationSave" event handler
// *
// ******************************************************************/
		public void add_PresentationSave(EApplication_PresentationSaveEventHandler A_1)
		{
			// One sink per PresentationSave handler, under the shared lock.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationSaveEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationSave" event handler
// *
// ******************************************************************/
		public void remove_PresentationSave(EApplication_PresentationSaveEventHandler A_1)
		{
			// Removes one matching PresentationSave sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationSaveDelegate != null)
						&&(item.m_PresentationSaveDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							// The count covers sinks for every event, not just this one. The
							// connection is released only when the whole list becomes empty.
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationOpenEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationOpen" event handler
// *
// ******************************************************************/
		public void add_PresentationOpen(EApplication_PresentationOpenEventHandler A_1)
		{
			// One sink per PresentationOpen handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationOpenEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationOpen" event handler
// *
// ******************************************************************/
		public void remove_PresentationOpen(EApplication_PresentationOpenEventHandler A_1)
		{
			// Removes one matching PresentationOpen sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationOpenDelegate != null)
						&&(item.m_PresentationOpenDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_NewPresentationEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_NewPresentation" event handler
// *
// ******************************************************************/
		public void add_NewPresentation(EApplication_NewPresentationEventHandler A_1)
		{
			// One sink per NewPresentation handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_NewPresentationDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_NewPresentationEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_NewPresentation" event handler
// *
// ******************************************************************/
		public void remove_NewPresentation(EApplication_NewPresentationEventHandler A_1)
		{
			// Removes one matching NewPresentation sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_NewPresentationDelegate != null)
						&&(item.m_NewPresentationDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationNewSlideEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationNewSlide" event handler
// *
// ******************************************************************/
		public void add_PresentationNewSlide(EApplication_PresentationNewSlideEventHandler A_1)
		{
			// One sink per PresentationNewSlide handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationNewSlideDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationNewSlideEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationNewSlide" event handler
// *
// ******************************************************************/
		public void remove_PresentationNewSlide(EApplication_PresentationNewSlideEventHandler A_1)
		{
			// Removes one matching PresentationNewSlide sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationNewSlideDelegate != null)
						&&(item.m_PresentationNewSlideDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_WindowActivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_WindowActivate" event handler
// *
// ******************************************************************/
		public void add_WindowActivate(EApplication_WindowActivateEventHandler A_1)
		{
			// One sink per WindowActivate handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_WindowActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_WindowActivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_WindowActivate" event handler
// *
// ******************************************************************/
		public void remove_WindowActivate(EApplication_WindowActivateEventHandler A_1)
		{
			// Removes one matching WindowActivate sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_WindowActivateDelegate != null)
						&&(item.m_WindowActivateDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_WindowDeactivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_WindowDeactivate" event handler
// *
// ******************************************************************/
		public void add_WindowDeactivate(EApplication_WindowDeactivateEventHandler A_1)
		{
			// One sink per WindowDeactivate handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_WindowDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_WindowDeactivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_WindowDeactivate" event handler
// *
// ******************************************************************/
		public void remove_WindowDeactivate(EApplication_WindowDeactivateEventHandler A_1)
		{
			// Removes one matching WindowDeactivate sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_WindowDeactivateDelegate != null)
						&&(item.m_WindowDeactivateDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowBeginEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideShowBegin" event handler
// *
// ******************************************************************/
		public void add_SlideShowBegin(EApplication_SlideShowBeginEventHandler A_1)
		{
			// One sink per SlideShowBegin handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideShowBeginDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowBeginEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideShowBegin" event handler
// *
// ******************************************************************/
		public void remove_SlideShowBegin(EApplication_SlideShowBeginEventHandler A_1)
		{
			// Removes one matching SlideShowBegin sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideShowBeginDelegate != null)
						&&(item.m_SlideShowBeginDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowNextBuildEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideShowNextBuild" event handler
// *
// ******************************************************************/
		public void add_SlideShowNextBuild(EApplication_SlideShowNextBuildEventHandler A_1)
		{
			// One sink per SlideShowNextBuild handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideShowNextBuildDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowNextBuildEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideShowNextBuild" event handler
// *
// ******************************************************************/
		public void remove_SlideShowNextBuild(EApplication_SlideShowNextBuildEventHandler A_1)
		{
			// Removes one matching SlideShowNextBuild sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideShowNextBuildDelegate != null)
						&&(item.m_SlideShowNextBuildDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowNextSlideEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideShowNextSlide" event handler
// *
// ******************************************************************/
		public void add_SlideShowNextSlide(EApplication_SlideShowNextSlideEventHandler A_1)
		{
			// One sink per SlideShowNextSlide handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideShowNextSlideDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowNextSlideEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideShowNextSlide" event handler
// *
// ******************************************************************/
		public void remove_SlideShowNextSlide(EApplication_SlideShowNextSlideEventHandler A_1)
		{
			// Removes one matching SlideShowNextSlide sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideShowNextSlideDelegate != null)
						&&(item.m_SlideShowNextSlideDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowEndEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideShowEnd" event handler
// *
// ******************************************************************/
		public void add_SlideShowEnd(EApplication_SlideShowEndEventHandler A_1)
		{
			// One sink per SlideShowEnd handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideShowEndDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowEndEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideShowEnd" event handler
// *
// ******************************************************************/
		public void remove_SlideShowEnd(EApplication_SlideShowEndEventHandler A_1)
		{
			// Removes one matching SlideShowEnd sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideShowEndDelegate != null)
						&&(item.m_SlideShowEndDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationPrintEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationPrint" event handler
// *
// ******************************************************************/
		public void add_PresentationPrint(EApplication_PresentationPrintEventHandler A_1)
		{
			// One sink per PresentationPrint handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationPrintDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationPrintEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationPrint" event handler
// *
// ******************************************************************/
		public void remove_PresentationPrint(EApplication_PresentationPrintEventHandler A_1)
		{
			// Removes one matching PresentationPrint sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationPrintDelegate != null)
						&&(item.m_PresentationPrintDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideSelectionChangedEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideSelectionChanged" event handler
// *
// ******************************************************************/
		public void add_SlideSelectionChanged(EApplication_SlideSelectionChangedEventHandler A_1)
		{
			// One sink per SlideSelectionChanged handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideSelectionChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideSelectionChangedEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideSelectionChanged" event handler
// *
// ******************************************************************/
		public void remove_SlideSelectionChanged(EApplication_SlideSelectionChangedEventHandler A_1)
		{
			// Removes one matching SlideSelectionChanged sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideSelectionChangedDelegate != null)
						&&(item.m_SlideSelectionChangedDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_ColorSchemeChangedEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_ColorSchemeChanged" event handler
// *
// ******************************************************************/
		public void add_ColorSchemeChanged(EApplication_ColorSchemeChangedEventHandler A_1)
		{
			// One sink per ColorSchemeChanged handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_ColorSchemeChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_ColorSchemeChangedEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_ColorSchemeChanged" event handler
// *
// ******************************************************************/
		public void remove_ColorSchemeChanged(EApplication_ColorSchemeChangedEventHandler A_1)
		{
			// Removes one matching ColorSchemeChanged sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_ColorSchemeChangedDelegate != null)
						&&(item.m_ColorSchemeChangedDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationBeforeSaveEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationBeforeSave" event handler
// *
// ******************************************************************/
		public void add_PresentationBeforeSave(EApplication_PresentationBeforeSaveEventHandler A_1)
		{
			// One sink per PresentationBeforeSave handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationBeforeSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationBeforeSaveEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationBeforeSave" event handler
// *
// ******************************************************************/
		public void remove_PresentationBeforeSave(EApplication_PresentationBeforeSaveEventHandler A_1)
		{
			// Removes one matching PresentationBeforeSave sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationBeforeSaveDelegate != null)
						&&(item.m_PresentationBeforeSaveDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowNextClickEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideShowNextClick" event handler
// *
// ******************************************************************/
		public void add_SlideShowNextClick(EApplication_SlideShowNextClickEventHandler A_1)
		{
			// One sink per SlideShowNextClick handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideShowNextClickDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowNextClickEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideShowNextClick" event handler
// *
// ******************************************************************/
		public void remove_SlideShowNextClick(EApplication_SlideShowNextClickEventHandler A_1)
		{
			// Removes one matching SlideShowNextClick sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideShowNextClickDelegate != null)
						&&(item.m_SlideShowNextClickDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_AfterNewPresentationEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_AfterNewPresentation" event handler
// *
// ******************************************************************/
		public void add_AfterNewPresentation(EApplication_AfterNewPresentationEventHandler A_1)
		{
			// One sink per AfterNewPresentation handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_AfterNewPresentationDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_AfterNewPresentationEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_AfterNewPresentation" event handler
// *
// ******************************************************************/
		public void remove_AfterNewPresentation(EApplication_AfterNewPresentationEventHandler A_1)
		{
			// Removes one matching AfterNewPresentation sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_AfterNewPresentationDelegate != null)
						&&(item.m_AfterNewPresentationDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_AfterPresentationOpenEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_AfterPresentationOpen" event handler
// *
// ******************************************************************/
		public void add_AfterPresentationOpen(EApplication_AfterPresentationOpenEventHandler A_1)
		{
			// One sink per AfterPresentationOpen handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_AfterPresentationOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_AfterPresentationOpenEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_AfterPresentationOpen" event handler
// *
// ******************************************************************/
		public void remove_AfterPresentationOpen(EApplication_AfterPresentationOpenEventHandler A_1)
		{
			// Removes one matching AfterPresentationOpen sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_AfterPresentationOpenDelegate != null)
						&&(item.m_AfterPresentationOpenDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationSyncEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationSync" event handler
// *
// ******************************************************************/
		public void add_PresentationSync(EApplication_PresentationSyncEventHandler A_1)
		{
			// One sink per PresentationSync handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationSyncDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationSyncEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationSync" event handler
// *
// ******************************************************************/
		public void remove_PresentationSync(EApplication_PresentationSyncEventHandler A_1)
		{
			// Removes one matching PresentationSync sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationSyncDelegate != null)
						&&(item.m_PresentationSyncDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowOnNextEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideShowOnNext" event handler
// *
// ******************************************************************/
		public void add_SlideShowOnNext(EApplication_SlideShowOnNextEventHandler A_1)
		{
			// One sink per SlideShowOnNext handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideShowOnNextDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowOnNextEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideShowOnNext" event handler
// *
// ******************************************************************/
		public void remove_SlideShowOnNext(EApplication_SlideShowOnNextEventHandler A_1)
		{
			// Removes one matching SlideShowOnNext sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideShowOnNextDelegate != null)
						&&(item.m_SlideShowOnNextDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowOnPreviousEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_SlideShowOnPrevious" event handler
// *
// ******************************************************************/
		public void add_SlideShowOnPrevious(EApplication_SlideShowOnPreviousEventHandler A_1)
		{
			// One sink per SlideShowOnPrevious handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_SlideShowOnPreviousDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_SlideShowOnPreviousEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_SlideShowOnPrevious" event handler
// *
// ******************************************************************/
		public void remove_SlideShowOnPrevious(EApplication_SlideShowOnPreviousEventHandler A_1)
		{
			// Removes one matching SlideShowOnPrevious sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_SlideShowOnPreviousDelegate != null)
						&&(item.m_SlideShowOnPreviousDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationBeforeCloseEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationBeforeClose" event handler
// *
// ******************************************************************/
		public void add_PresentationBeforeClose(EApplication_PresentationBeforeCloseEventHandler A_1)
		{
			// One sink per PresentationBeforeClose handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationBeforeCloseEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationBeforeClose" event handler
// *
// ******************************************************************/
		public void remove_PresentationBeforeClose(EApplication_PresentationBeforeCloseEventHandler A_1)
		{
			// Removes one matching PresentationBeforeClose sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationBeforeCloseDelegate != null)
						&&(item.m_PresentationBeforeCloseDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowOpenEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_ProtectedViewWindowOpen" event handler
// *
// ******************************************************************/
		public void add_ProtectedViewWindowOpen(EApplication_ProtectedViewWindowOpenEventHandler A_1)
		{
			// One sink per ProtectedViewWindowOpen handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_ProtectedViewWindowOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowOpenEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_ProtectedViewWindowOpen" event handler
// *
// ******************************************************************/
		public void remove_ProtectedViewWindowOpen(EApplication_ProtectedViewWindowOpenEventHandler A_1)
		{
			// Removes one matching ProtectedViewWindowOpen sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_ProtectedViewWindowOpenDelegate != null)
						&&(item.m_ProtectedViewWindowOpenDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowBeforeEditEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_ProtectedViewWindowBeforeEdit" event handler
// *
// ******************************************************************/
		public void add_ProtectedViewWindowBeforeEdit(EApplication_ProtectedViewWindowBeforeEditEventHandler A_1)
		{
			// One sink per ProtectedViewWindowBeforeEdit handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_ProtectedViewWindowBeforeEditDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowBeforeEditEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_ProtectedViewWindowBeforeEdit" event handler
// *
// ******************************************************************/
		public void remove_ProtectedViewWindowBeforeEdit(EApplication_ProtectedViewWindowBeforeEditEventHandler A_1)
		{
			// Removes one matching ProtectedViewWindowBeforeEdit sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_ProtectedViewWindowBeforeEditDelegate != null)
						&&(item.m_ProtectedViewWindowBeforeEditDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowBeforeCloseEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_ProtectedViewWindowBeforeClose" event handler
// *
// ******************************************************************/
		public void add_ProtectedViewWindowBeforeClose(EApplication_ProtectedViewWindowBeforeCloseEventHandler A_1)
		{
			// One sink per ProtectedViewWindowBeforeClose handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_ProtectedViewWindowBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowBeforeCloseEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_ProtectedViewWindowBeforeClose" event handler
// *
// ******************************************************************/
		public void remove_ProtectedViewWindowBeforeClose(EApplication_ProtectedViewWindowBeforeCloseEventHandler A_1)
		{
			// Removes one matching ProtectedViewWindowBeforeClose sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_ProtectedViewWindowBeforeCloseDelegate != null)
						&&(item.m_ProtectedViewWindowBeforeCloseDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowActivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_ProtectedViewWindowActivate" event handler
// *
// ******************************************************************/
		public void add_ProtectedViewWindowActivate(EApplication_ProtectedViewWindowActivateEventHandler A_1)
		{
			// One sink per ProtectedViewWindowActivate handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_ProtectedViewWindowActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowActivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_ProtectedViewWindowActivate" event handler
// *
// ******************************************************************/
		public void remove_ProtectedViewWindowActivate(EApplication_ProtectedViewWindowActivateEventHandler A_1)
		{
			// Removes one matching ProtectedViewWindowActivate sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_ProtectedViewWindowActivateDelegate != null)
						&&(item.m_ProtectedViewWindowActivateDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowDeactivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_ProtectedViewWindowDeactivate" event handler
// *
// ******************************************************************/
		public void add_ProtectedViewWindowDeactivate(EApplication_ProtectedViewWindowDeactivateEventHandler A_1)
		{
			// One sink per ProtectedViewWindowDeactivate handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_ProtectedViewWindowDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_ProtectedViewWindowDeactivateEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_ProtectedViewWindowDeactivate" event handler
// *
// ******************************************************************/
		public void remove_ProtectedViewWindowDeactivate(EApplication_ProtectedViewWindowDeactivateEventHandler A_1)
		{
			// Removes one matching ProtectedViewWindowDeactivate sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_ProtectedViewWindowDeactivateDelegate != null)
						&&(item.m_ProtectedViewWindowDeactivateDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_PresentationCloseFinalEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_PresentationCloseFinal" event handler
// *
// ******************************************************************/
		public void add_PresentationCloseFinal(EApplication_PresentationCloseFinalEventHandler A_1)
		{
			// One sink per PresentationCloseFinal handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_PresentationCloseFinalDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_PresentationCloseFinalEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_PresentationCloseFinal" event handler
// *
// ******************************************************************/
		public void remove_PresentationCloseFinal(EApplication_PresentationCloseFinalEventHandler A_1)
		{
			// Removes one matching PresentationCloseFinal sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_PresentationCloseFinalDelegate != null)
						&&(item.m_PresentationCloseFinalDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_AfterDragDropOnSlideEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_AfterDragDropOnSlide" event handler
// *
// ******************************************************************/
		public void add_AfterDragDropOnSlide(EApplication_AfterDragDropOnSlideEventHandler A_1)
		{
			// One sink per AfterDragDropOnSlide handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_AfterDragDropOnSlideDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_AfterDragDropOnSlideEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_AfterDragDropOnSlide" event handler
// *
// ******************************************************************/
		public void remove_AfterDragDropOnSlide(EApplication_AfterDragDropOnSlideEventHandler A_1)
		{
			// Removes one matching AfterDragDropOnSlide sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_AfterDragDropOnSlideDelegate != null)
						&&(item.m_AfterDragDropOnSlideDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

///*****************************************************************
// * Function name: method Add event
// *
// * Parameters : 
// * A_1                EApplication_AfterShapeSizeChangeEventHandler*
// *
// * Return Value:  void
// *
// * Description: Add "Application_AfterShapeSizeChange" event handler
// *
// ******************************************************************/
		public void add_AfterShapeSizeChange(EApplication_AfterShapeSizeChangeEventHandler A_1)
		{
			// One sink per AfterShapeSizeChange handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper EventSink = new EApplication_SinkHelper();
				int aCookie = 0;
				m_ConnectionPoint.Advise(EventSink, out aCookie);
				EventSink.m_dwCookie = aCookie;
				EventSink.m_AfterShapeSizeChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

///*****************************************************************
// * Function name: method Remove event
// *
// * Parameters : 
// * A_1                EApplication_AfterShapeSizeChangeEventHandler*
// *
// * Return Value:  void
// *
// * Description: Remove "Application_AfterShapeSizeChange" event handler
// *
// ******************************************************************/
		public void remove_AfterShapeSizeChange(EApplication_AfterShapeSizeChangeEventHandler A_1)
		{
			// Removes one matching AfterShapeSizeChange sink per call.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nHelpers; i++)
					{
						EApplication_SinkHelper item = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
						if ((item.m_AfterShapeSizeChangeDelegate != null)
						&&(item.m_AfterShapeSizeChangeDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(item.m_dwCookie);
							if (nHelpers <= 1)
							{
								//last one is being removed
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// A_1 must implement IConnectionPointContainer, otherwise the cast throws here rather than
		/// at the first add_ call. No connection point is looked up yet; that waits until a handler
		/// is added.
		/// </summary>
		public EApplication_EventProvider(Object A_1)
		{
			// With trackResurrection set to false, the reference stops resolving as soon as the
			// container is finalized.
			m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)A_1, false);
		}
		#region IDisposable_Members
		/// <summary>
		/// The cleanup runs through Finalize directly. After that, the finalizer is suppressed so
		/// the same cleanup does not run a second time on the finalizer thread.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			// This must come after Finalize. If Finalize throws, the finalizer stays registered
			// and can still run later.
			System.GC.SuppressFinalize(this);
		}

		#endregion


	}

}
