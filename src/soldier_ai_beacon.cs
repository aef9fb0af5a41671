using System;
/// <summary>
/// The soldier AI of soldier_ai_sentry, under the name its callers use.
/// </summary>
[System.Serializable]
public class soldier_ai_beacon : soldier_ai_sentry
{
}
