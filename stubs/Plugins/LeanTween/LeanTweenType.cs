// A small working replacement of the LeanTween library, written from the project's callers: the ease curves they name.
using System;

public enum LeanTweenType
{
	linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInSine, easeOutSine, easeInOutSine,
	easeInExpo, easeOutExpo, easeInQuart, easeOutQuart, easeOutBack, easeInOutBack,
	easeInElastic, easeOutElastic, easeSpring
}

// The curves: progress t in [0, 1] to an eased ratio (0 at t = 0, 1 at t = 1; back, elastic and spring overshoot).
internal static class LeanTweenEase
{
	const float Back = 1.70158f, HalfPi = (float)(Math.PI / 2);

	internal static float Apply(LeanTweenType type, float t)
	{
		switch (type)
		{
			case LeanTweenType.easeInQuad: return t * t;
			case LeanTweenType.easeOutQuad: return t * (2f - t);
			case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
			case LeanTweenType.easeInSine: return 1f - (float)Math.Cos(t * HalfPi);
			case LeanTweenType.easeOutSine: return (float)Math.Sin(t * HalfPi);
			case LeanTweenType.easeInOutSine: return (1f - (float)Math.Cos(t * Math.PI)) / 2f;
			case LeanTweenType.easeInExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
			case LeanTweenType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
			case LeanTweenType.easeInQuart: return t * t * t * t;
			case LeanTweenType.easeOutQuart: { float u = 1f - t; return 1f - u * u * u * u; }
			case LeanTweenType.easeOutBack: { float u = t - 1f; return 1f + u * u * ((Back + 1f) * u + Back); }
			case LeanTweenType.easeInOutBack:
			{
				float s = Back * 1.525f, u = 2f * t;
				if (u < 1f) return u * u * ((s + 1f) * u - s) / 2f;
				u -= 2f;
				return (u * u * ((s + 1f) * u + s) + 2f) / 2f;
			}
			case LeanTweenType.easeInElastic:
				if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
				return -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
			case LeanTweenType.easeOutElastic:
				if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3)) + 1f;
			case LeanTweenType.easeSpring:
				// A damped swing around the end: overshoots, comes back, settles on 1.
				return 1f - (float)Math.Cos(t * Math.PI * 2.5) * (1f - t) * (1f - t);
			default: return t;
		}
	}
}
