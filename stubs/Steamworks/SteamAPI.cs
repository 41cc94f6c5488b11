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
    /// Stays registered only while the caller keeps the object: it is held here by a weak
    /// reference, so once collected it gets no more answers.
    /// </summary>
    public class Callback<T>
    {
        private static List<WeakReference<Callback<T>>> registered = new List<WeakReference<Callback<T>>>();
        private Action<T> handler;

        public Callback(Action<T> handler) { this.handler = handler; registered.Add(new WeakReference<Callback<T>>(this)); }

        internal static void Post(T data)
        {
            SteamAPI.Post(() => registered.ForEach(reference =>
            {
                Callback<T> callback;
                if (reference.TryGetTarget(out callback))
                    callback.handler(data);
            }));
        }
    }

    /// <summary>
    /// Gets the answer to one call, once, if the caller still keeps the object (it is held here
    /// by a weak reference).
    /// </summary>
    public class CallResult<T>
    {
        private static Dictionary<ulong, WeakReference<CallResult<T>>> waiting = new Dictionary<ulong, WeakReference<CallResult<T>>>();
        private Action<T, bool> handler;

        public CallResult(Action<T, bool> handler, SteamAPICall_t call) { this.handler = handler; waiting[call.m_SteamAPICall] = new WeakReference<CallResult<T>>(this); }

        internal static SteamAPICall_t Post(T data)
        {
            SteamAPICall_t call = SteamAPI.NewCall();
            SteamAPI.Post(() =>
            {
                WeakReference<CallResult<T>> reference;
                CallResult<T> result;
                if (waiting.Remove(call.m_SteamAPICall, out reference) && reference.TryGetTarget(out result))
                    result.handler(data, false);
            });
            return call;
        }
    }
}
