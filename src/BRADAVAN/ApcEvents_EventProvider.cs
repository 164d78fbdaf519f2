/*
 * Connects .NET handlers to a COM connection point on the wrapped object, and disconnects them
 * again. The constructor keeps the container. The first subscription to any event calls Init,
 * which finds the connection point and creates the sink list. Every add advises a fresh
 * ApcEvents_SinkHelper that carries one delegate, and records its cookie. Every remove finds the
 * matching helper and unadvises its cookie; once the last helper is gone, it releases the
 * connection point and clears both fields so a later add starts over. All add and remove accessors
 * lock on the provider instance, so they share one lock.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace BRADAVAN
{
	sealed partial class ApcEvents_EventProvider : ApcEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Set once by the constructor and only read afterwards; Init asks it for the connection
		/// point each time the provider has been reset.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one entry per live subscription across all thirteen events, in subscription order.
		/// It is null before the first add and again after the last helper is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected; the add accessors test this field, not the list, to decide
		/// whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only under the instance lock, from an add accessor, when m_ConnectionPoint is
		/// null. The GUID built from the bytes names the outgoing interface to look up. If
		/// FindConnectionPoint throws, neither field below is assigned, so the next add simply
		/// tries again.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmp;
			Guid g;
			Byte[] bytes = new Byte[] { 0x5b, 0x9b, 0xb6, 0xfc, 0xab, 0xa5, 0xf7, 0x4c, 0x80, 0x73, 0xb5, 0x15, 0x63, 0x8a, 0x2b, 0x98 };
			tmp = null;
			// The byte-array Guid constructor reads its first three fields in little-endian order,
			// so these bytes must keep exactly this order.
			g = new Guid(bytes);
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			// The list is created here rather than in the constructor because remove sets it back
			// to null together with the connection point.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// This event and every event below repeat the same add/remove pattern; only the delegate
		/// field set on the sink helper differs.
		/// </summary>
		public event ApcEvents_BeforeRunEventHandler BeforeRun
		{
			add
			{
				// The lock spans Init, Advise and the list update, so two threads cannot both see
				// a null connection point and connect twice.
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					// Each handler gets its own sink and its own cookie, so adding the same
					// delegate twice makes two separate connections that must be removed twice.
					Int32 dwCookie = 0;
					// If Advise throws, the helper is never added to the list, so there is nothing
					// to unadvise later.
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					// The cookie is kept on the helper because Unadvise needs exactly this value
					// to drop that one connection.
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_BeforeRunDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// The list is null before any add and after the final remove; a remove in that
					// state does nothing.
					if (m_aEventSinkHelpers != null)
					{
						// count is the size of the list before this removal; it is tested again
						// after RemoveAt to decide whether this was the last subscription.
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							// A do-while is safe because count is at least one here. The scan
							// stops at the first match, so one call removes only one of several
							// identical subscriptions.
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								// Helpers created for other events have a null BeforeRun field and
								// are skipped. The match uses delegate equality, so a separately
								// built delegate with the same method and target also matches.
								if ((tmpSinkHelper.m_BeforeRunDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_BeforeRunDelegate.Equals(value))))
								{
									// The break right after this removal means the shifted indices
									// are never read with the old count.
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									// For example, with two subscriptions, removing one sees count
									// 2 and keeps the connection. Removing the other sees count 1,
									// releases the connection point and nulls both fields, so the
									// next add calls Init again.
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								// A delegate that was never added runs the index up to count
								// without a match and leaves everything unchanged.
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// AfterRun handlers live in the same list as every other event's. Removing the last
		/// AfterRun handler therefore only disconnects when no handler of any event remains.
		/// </summary>
		public event ApcEvents_AfterRunEventHandler AfterRun
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					// The cookie returned here is the only handle that later lets remove drop this
					// one AfterRun sink.
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_AfterRunDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								// Only helpers created by the AfterRun add carry a non-null
								// m_AfterRunDelegate, so handlers of other events never match
								// here.
								if ((tmpSinkHelper.m_AfterRunDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_AfterRunDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// BeforePause keeps its handler in m_BeforePauseDelegate and otherwise shares the
		/// connection, cookies and lock of all the other events.
		/// </summary>
		public event ApcEvents_BeforePauseEventHandler BeforePause
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					// The delegate is stored after Advise succeeds; the helper enters the list
					// only when both steps have completed.
					tmpSinkHelper.m_BeforePauseDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_BeforePauseDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_BeforePauseDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									// count includes helpers of every event, so this branch runs
									// only when the removed BeforePause helper was the single
									// subscription left.
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// AfterPause follows the same pattern, using m_AfterPauseDelegate on its sink helper.
		/// </summary>
		public event ApcEvents_AfterPauseEventHandler AfterPause
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_AfterPauseDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								// A null m_AfterPauseDelegate marks a helper added for another
								// event, and the null test keeps Equals from being called on it.
								if ((tmpSinkHelper.m_AfterPauseDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_AfterPauseDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// BeforeModalDialog follows the same pattern, using m_BeforeModalDialogDelegate.
		/// </summary>
		public event ApcEvents_BeforeModalDialogEventHandler BeforeModalDialog
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					// A new subscription always advises a new sink, even when the connection point
					// already has other sinks from earlier adds.
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_BeforeModalDialogDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_BeforeModalDialogDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_BeforeModalDialogDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// AfterModalDialog follows the same pattern, using m_AfterModalDialogDelegate.
		/// </summary>
		public event ApcEvents_AfterModalDialogEventHandler AfterModalDialog
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_AfterModalDialogDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_AfterModalDialogDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_AfterModalDialogDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									// Once the connection point is released and the list nulled, a
									// remove for any event returns at the null check until some
									// add runs Init again.
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// Activate follows the same pattern, using m_ActivateDelegate on its sink helper.
		/// </summary>
		public event ApcEvents_ActivateEventHandler Activate
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_ActivateDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								// Only the first Activate helper whose delegate equals value is
								// removed; any duplicates stay connected.
								if ((tmpSinkHelper.m_ActivateDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_ActivateDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// NameChange follows the same pattern, using m_NameChangeDelegate.
		/// </summary>
		public event ApcEvents_NameChangeEventHandler NameChange
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_NameChangeDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_NameChangeDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_NameChangeDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									// Both fields are cleared together, which keeps the rule that
									// the list exists exactly when a connection point is held.
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// OpenProject follows the same pattern, using m_OpenProjectDelegate.
		/// </summary>
		public event ApcEvents_OpenProjectEventHandler OpenProject
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					// Advise runs while the lock is held, so the list and the connection point's
					// sinks stay in step.
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OpenProjectDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_OpenProjectDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_OpenProjectDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// ShowHelp follows the same pattern, using m_ShowHelpDelegate.
		/// </summary>
		public event ApcEvents_ShowHelpEventHandler ShowHelp
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_ShowHelpDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_ShowHelpDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_ShowHelpDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									// After this release the next add of any event obtains a fresh
									// connection point through Init.
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// FindFile follows the same pattern, using m_FindFileDelegate.
		/// </summary>
		public event ApcEvents_FindFileEventHandler FindFile
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_FindFileDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								// If no FindFile helper matches, the loop ends at count and
								// nothing is unadvised.
								if ((tmpSinkHelper.m_FindFileDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_FindFileDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// CreateMacro follows the same pattern, using m_CreateMacroDelegate.
		/// </summary>
		public event ApcEvents_CreateMacroEventHandler CreateMacro
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_CreateMacroDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_CreateMacroDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_CreateMacroDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									// With three helpers for different events, removing the
									// CreateMacro one sees count 3, so the connection stays open
									// for the other two.
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}
		/// <summary>
		/// HostCheckReference follows the same pattern, using m_HostCheckReferenceDelegate.
		/// </summary>
		public event ApcEvents_HostCheckReferenceEventHandler HostCheckReference
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Set up event support.
					ApcEvents_SinkHelper tmpSinkHelper = new ApcEvents_SinkHelper();
					Int32 dwCookie = 0;
					m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_HostCheckReferenceDelegate = value;
					m_aEventSinkHelpers.Add(tmpSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						if (0 < count)
						{
							Int32 index = 0;
							do
							{
								ApcEvents_SinkHelper tmpSinkHelper = (ApcEvents_SinkHelper) m_aEventSinkHelpers[index];
								if ((tmpSinkHelper.m_HostCheckReferenceDelegate != null) && (System.Convert.ToBoolean(tmpSinkHelper.m_HostCheckReferenceDelegate.Equals(value))))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									// Remove the sink.
									m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
									// As in every event above, the connection point is released
									// only when the whole shared list drops to empty, regardless
									// of which event's handler was the last.
									if (count <= 1)
									{
										// Releas the connection point if we don't need it anymore.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}		}

		/// <summary>
		/// The cast queries the passed object for IConnectionPointContainer and throws
		/// InvalidCastException if the object does not provide it. No connection is made until the
		/// first add.
		/// </summary>
		public ApcEvents_EventProvider(object ConnectionPointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) ConnectionPointContainer;
		}
		/// <summary>
		/// Runs the type's Finalize method through reflection, then suppresses finalization so the
		/// garbage collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			// Reflection with NonPublic and Instance is needed because Finalize is protected and
			// C# does not allow calling it directly.
			typeof(ApcEvents_EventProvider).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
