// Stand-in for the Steam client (a platform service that is not rebuilt here): only the members
// the game calls. Requests are queued and answered through the registered callbacks and call
// results when RunCallbacks runs, as the game expects.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public enum EResult { k_EResultOK, k_EResultInvalidParam }

    public struct SteamAPICall_t { internal ulong m_SteamAPICall; }

    public struct CGameID
    {
        private ulong id;
        public CGameID(uint appID) { id = appID; }
        public static explicit operator ulong(CGameID gameID) { return gameID.id; }
    }

    public static class SteamAPI
    {
        private static List<Action> pending = new List<Action>();
        private static ulong lastCall;

        public static bool Init() { return true; }

        /// <summary>
        /// Delivers what was queued before this call; answers queued by the handlers wait for the
        /// next call.
        /// </summary>
        public static void RunCallbacks()
        {
            List<Action> due = pending;
            pending = new List<Action>();
            due.ForEach(answer => answer());
        }

        public static void Shutdown() { pending.Clear(); }

        internal static void Post(Action answer) { pending.Add(answer); }

        internal static SteamAPICall_t NewCall() { return new SteamAPICall_t { m_SteamAPICall = ++lastCall }; }
    }

    /// <summary>
    /// The only app this stand-in serves is the running game.
    /// </summary>
    public static class SteamUtils
    {
        public static uint GetAppID() { return 1; }
    }

    /// <summary>
    /// Stays registered for the whole run, whether or not the caller keeps the object.
    /// </summary>
    public class Callback<T>
    {
        private static List<Action<T>> handlers = new List<Action<T>>();

        public Callback(Action<T> handler) { handlers.Add(handler); }

        internal static void Post(T data) { SteamAPI.Post(() => handlers.ForEach(handler => handler(data))); }
    }

    /// <summary>
    /// Gets the answer to one call, once.
    /// </summary>
    public class CallResult<T>
    {
        private static Dictionary<ulong, Action<T, bool>> waiting = new Dictionary<ulong, Action<T, bool>>();

        public CallResult(Action<T, bool> handler, SteamAPICall_t call) { waiting[call.m_SteamAPICall] = handler; }

        internal static SteamAPICall_t Post(T data)
        {
            SteamAPICall_t call = SteamAPI.NewCall();
            SteamAPI.Post(() =>
            {
                Action<T, bool> handler;
                if (waiting.Remove(call.m_SteamAPICall, out handler))
                    handler(data, false);
            });
            return call;
        }
    }
}
