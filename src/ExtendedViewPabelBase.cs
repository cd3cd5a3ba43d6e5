/*
 * Gives panel subclasses static coroutine helpers for choosing among event links, waiting on
 * runners, frames or the back key, quitting and sharing. Most of them delegate to one shared
 * private Implements instance. That instance wraps its routines with CoroutineObserverEx.Run and
 * returns them as a Coroutine for the caller to yield on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class ExtendedViewPabelBase : ViewPanelBase
{
	private static Implements me = new Implements();

	protected static Coroutine SwitchEvent(params EventLink[] eventLinks)
	{
		return me.SwitchEvent(eventLinks);
	}

	protected static Coroutine SwitchEvent(IEnumerable<EventLink> eventLinks)
	{
		return me.SwitchEvent(eventLinks);
	}


	protected static Coroutine WaitAny(params IRunner[] runners)
	{
		return me.WaitAny(runners);
	}

	protected static Coroutine WaitAny(IEnumerable<IRunner> runners)
	{
		return me.WaitAny(runners);
	}

	protected static Coroutine WaitAll(params IRunner[] runners)
	{
		return me.WaitAll(runners);
	}

	protected static Coroutine WaitAll(IEnumerable<IRunner> runners)
	{
		return me.WaitAll(runners);
	}

	protected static Coroutine Wait(int frameCount)
	{
		// Unlike the other helpers, this one builds a CoroutineFrameTimer directly instead of
		// going through Implements.
		return new CoroutineFrameTimer(frameCount).ToCoroutine();
	}

	protected static Coroutine WaitPushBackButton()
	{
		return me.WaitPushBackButton();
	}
	
	protected static Coroutine Quit()
	{
		return me.Quit();
	}
	
	protected static void OpenShareMenu()
	{
		me.OpenShareMenu();
	}
	
	private class Implements
	{
		public Coroutine SwitchEvent(IEnumerable<EventLink> eventLinks)
		{
			return CoroutineObserverEx.Run(SwitchEventRoutine(eventLinks)).ToCoroutine();
		}
		
		/// <summary>
		/// Polls every frame until some link reports isStarted; if several are started in one pass,
		/// the last one enumerated wins. The sequence is enumerated again on each frame.
		/// </summary>
		private IEnumerator SwitchEventRoutine(IEnumerable<EventLink> eventLinks)
		{
			EventLink selectedLink = null;

			while (selectedLink == null)
			{
				foreach (var link in eventLinks)
				{
					if (link.isStarted)
					{
						selectedLink = link;
					}
				}

				yield return null;
			}

			// Every link except the chosen one is disposed before the chosen link's next step
			// runs.
			foreach (var link in eventLinks)
			{
				if (link != selectedLink)
				{
					link.Dispose();
				}
			}

			yield return selectedLink.RunNext();
		}
		
		public Coroutine WaitAny(IEnumerable<IRunner> runners)
		{
			return CoroutineObserverEx.Run(WaitAnyRoutine(runners)).ToCoroutine();
		}

		/// <summary>
		/// Ends on the frame after any runner reports isEnd; with no runners it keeps waiting.
		/// </summary>
		private IEnumerator WaitAnyRoutine(IEnumerable<IRunner> runners)
		{
			var running = true;

			while (running)
			{
				foreach (var runner in runners)
				{
					if (runner.isEnd)
					{
						running = false;
						break;
					}
				}
				
				yield return null;
			}
		}

		public Coroutine WaitAll(IEnumerable<IRunner> runners)
		{
			return CoroutineObserverEx.Run(WaitCoroutinesRoutine(runners)).ToCoroutine();
		}

		/// <summary>
		/// Waits for each runner in turn to stop running, so it ends once all have stopped; an
		/// empty sequence finishes at once. This checks isRunning, while WaitAny checks isEnd.
		/// </summary>
		private IEnumerator WaitCoroutinesRoutine(IEnumerable<IRunner> runners)
		{
			foreach (var runner in runners)
			{
				while (runner.isRunning)
				{
					yield return null;
				}
			}
		}
		
		public Coroutine WaitPushBackButton()
		{
			return CoroutineObserverEx.Run(WaitPushBackButtonRoutine()).ToCoroutine();
		}
		
		private IEnumerator WaitPushBackButtonRoutine()
		{
			// Unity reports the Android back button as the Escape key.
			System.Func<bool> isPushBackButton = () => { return Input.GetKeyDown(KeyCode.Escape); };
			
			while (!isPushBackButton())
			{
				yield return null;
			}
		}
		
		public Coroutine Quit()
		{
			return CoroutineObserverEx.Run(QuitRoutine()).ToCoroutine();
		}
		
		private IEnumerator QuitRoutine()
		{
			// Input is locked before the interstitial ad shows, and two frames pass before the
			// application quits.
			InputLocker.Lock();
			new AdMobInterstitialController().Show();

			yield return ExtendedViewPabelBase.Wait(2);
			
			Application.Quit();
		}
		
		public void OpenShareMenu()
		{
			new ShareController().Share(Score.GetBestScore());
		}
	}
}
