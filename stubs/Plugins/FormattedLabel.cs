// Stand-in (small working replacement) for the FormattedLabel rich-text GUI label helper, written from its callers.
using System;
using UnityEngine;

// Holds the width it lays out in and the marked-up text ("[HA C][c FFFFFFFF] [FS 72]..."); the callers only set the text.
public class FormattedLabel
{
	public int width;
	public string text;

	public FormattedLabel(int width, string text)
	{
		this.width = width;
		this.text = text;
	}
}
