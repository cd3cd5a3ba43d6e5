/*
 * Starts a panel found by game object name; the enum overload uses the value's name.
 * GameObject.Find only finds active objects.
 */
using UnityEngine;
using System;

public class PanelChanger
{
	public static void StartPanel(Enum panelName)
	{
		StartPanel(panelName.ToString());
	}

	public static void StartPanel(string panelName)
	{
		GameObject.Find(panelName).GetComponent<ViewPanelBase>().StartPanel();
	}
}
