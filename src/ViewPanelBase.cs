/*
 * Drives a screen's lifecycle. Awake collects graphics and sub-panels, Start resets and hides the
 * panel, and StartPanel shows it, starts bound streams and runs MainRoutine. Close stops updates
 * and runs the close routine, which resets and hides the panel again. Bound IStreamable children
 * get most phases after this panel's own hook, with disposed ones pruned first.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

[RequireComponent(typeof(ViewPanelSelector))]
[RequireComponent(typeof(RectTransform))]
public abstract class ViewPanelBase : MonoBehaviour
{
	private List<IStreamable> streamables = new List<IStreamable>();

	private bool running;

	private List<SubPabelBase> subPanels;

	private List<Graphic> graphics;

	public void Awake()
	{
		// The subclass hook runs before graphics and sub-panels are gathered, so any children it
		// creates are included.
		Initialize();

		InitializeChildGraphics();
		InitializePanels();
	}

	private void InitializeChildGraphics()
	{
		graphics = new List<Graphic>(GetComponentsInChildren<Graphic>());
		// Graphics that are fully transparent at Awake are left out, so the fade routines never
		// make them visible.
		graphics.RemoveAll(o => o.color.a == 0);
	}

	private void InitializePanels()
	{
		transform.localPosition = Vector3.zero;
		subPanels = new List<SubPabelBase>(GetComponentsInChildren<SubPabelBase>());
		// Sub-panels take this panel's name as a prefix; the Background, Foreground and Operable
		// kinds then move under their canvases.
		subPanels.ForEach(o => o.Initialize(name));
	}

	protected virtual void Initialize() { }

	public void SetVisible(bool visible)
	{
		// Visibility is toggled on the sub-panels only, not on this object.
		subPanels.ForEach(o => o.SetActive(visible));
	}

	public void SetRunning(bool isRunning)
	{
		running = isRunning;
	}
	
	public void Start()
	{
		Preparation();
		StartResetStream();
		SetVisible(false);
		SetRunning(false);
	}

	protected virtual void Preparation() { }

	public void Update()
	{
		if (!running)
		{
			return;
		}

		StartUpdateStream();
	}

	public void FixedUpdate()
	{
		// Fixed update streams run even when the panel is not running, including before
		// StartPanel, while paused and after Close.
		StartFixedUpdateStream();
	}

	public void StartPanel()
	{
		SetRunning(true);
		SetVisible(true);
		StartStartStream();
		StartCoroutine(MainRoutine());
	}

	protected void Pause()
	{
		SetRunning(false);
	}

	protected void Resume()
	{
		SetRunning(true);
	}

	protected void Close()
	{
		SetRunning(false);
		StartCloseStream();
	}

	protected virtual IEnumerator MainRoutine()
	{
		yield break;
	}

	protected T BindStream<T>(T stream)
		where T : IStreamable
	{
		streamables.Add(stream);
		return stream;
	}

	private void StartResetStream()
	{
		ResetStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartResetStream());
	}

	private void StartStartStream()
	{
		StartStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartStartStream());
	}

	private void StartUpdateStream()
	{
		UpdateStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartUpdateStream());
	}

	private void StartFixedUpdateStream()
	{
		FixedUpdateStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartFixedUpdateStream());
	}

	private Coroutine StartCloseStream()
	{
		return StartCoroutine(StartCloseRoutine());
	}

	private IEnumerator StartCloseRoutine()
	{
		// Children close first and this panel's CloseStream coroutine is awaited; the panel is
		// then reset and hidden, ready for another StartPanel.
		streamables.ForEach(o => o.StartCloseStream());
		yield return StartCoroutine(CloseStream());

		streamables.RemoveAll(o => o.isDisposed);
		StartResetStream();
		SetVisible(false);
	}

	protected virtual void ResetStream() { }
	protected virtual void StartStream() { }
	protected virtual void UpdateStream() { }
	protected virtual void FixedUpdateStream() { }
	protected virtual IEnumerator CloseStream() { yield break; }

	protected Coroutine FadeOutGraphics()
	{
		return FadeOutGraphics(FrameworkSetting.GetFadeFrameCount());
	}


	protected Coroutine FadeOutGraphics(int frameCount)
	{
		return CoroutineObserverEx.Run(FadeOutGraphicsRoutine(frameCount)).ToCoroutine();
	}

	private IEnumerator FadeOutGraphicsRoutine(int frameCount)
	{
		var alpha = 1f;

		// Runs frameCount + 1 frames, ending at alpha 0. Each graphic's RGB is also forced to
		// white.
		for (int i = 0; i <= frameCount; i++)
		{
			alpha = 1 - (float)i / frameCount;

			foreach (var graphic in graphics)
			{
				graphic.color = new Color(1, 1, 1, alpha);
			}

			yield return null;
		}
	}

	protected Coroutine FadeInGraphics()
	{
		return FadeInGraphics(FrameworkSetting.GetFadeFrameCount());
	}

	protected Coroutine FadeInGraphics(int frameCount)
	{
		return CoroutineObserverEx.Run(FadeInGraphicsRoutine(frameCount)).ToCoroutine();
	}

	public IEnumerator FadeInGraphicsRoutine(int frameCount)
	{
		var alpha = 0f;

		// Mirrors the fade out: with frameCount 16, alpha steps 0, 0.0625 … 1 over 17 frames, with
		// RGB set to white.
		for (int i = 0; i <= frameCount; i++)
		{
			alpha = (float)i / frameCount;

			foreach (var graphic in graphics)
			{
				graphic.color = new Color(1, 1, 1, alpha);
			}

			yield return null;
		}
	}
}
