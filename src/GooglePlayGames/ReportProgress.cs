/*
 * Declares an internal delegate that takes an id, a progress value and a bool callback.
 */
using System;
using GooglePlayGames.BasicApi;



namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
