// Stand-in for the Ooyala player SDK's Java side (com.ooyala.android: the player, and the layout controller that hands it out), which the Com.Ooyala.Android binding calls: plain stand-in, no video is fetched or shown; the player takes an embed code, plays, pauses and seeks on a clock of its own, and tells its observers as the SDK does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Ooyala.Android
{
    public class OoyalaPlayerSide : JavaSide
    {
        const string PlayerClass = "com/ooyala/android/OoyalaPlayer";

        class Player
        {
            public string EmbedCode;
            public string State = "INIT";
            public long PlayedMs;
            public long StartedAt;
        }

        readonly Dictionary<IntPtr, Player> players = new Dictionary<IntPtr, Player>();
        readonly Dictionary<IntPtr, IntPtr> controllerPlayers = new Dictionary<IntPtr, IntPtr>();
        readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>Takes the calls on the player and on the controller the app creates.</summary>
        public static void Register()
        {
            var side = new OoyalaPlayerSide();
            JNIEnv.RegisterJavaSide(PlayerClass, side);
            JNIEnv.RegisterJavaSide("com/ooyala/android/ui/OoyalaPlayerLayoutController", side);
        }

        public override bool Call(IntPtr self, string method, JValue[] args, out object result)
        {
            result = null;
            if (controllerPlayers.ContainsKey(self) || method == "<init>")
            {
                return Controller(self, method, out result);
            }
            Player player;
            if (!players.TryGetValue(self, out player))
            {
                players[self] = player = new Player();
            }
            switch (method)
            {
                case "setEmbedCode":
                    var code = Text(args[0]);
                    if (!string.IsNullOrEmpty(code))
                    {
                        player.EmbedCode = code;
                        player.State = "READY";
                    }
                    result = !string.IsNullOrEmpty(code);
                    return true;
                case "play":
                    if (player.EmbedCode != null && player.State != "PLAYING")
                    {
                        player.State = "PLAYING";
                        player.StartedAt = clock.ElapsedMilliseconds;
                        NotifyObservers(self, "playStarted");
                    }
                    return true;
                case "pause":
                    if (player.State == "PLAYING")
                    {
                        player.PlayedMs = PlayheadTime(player);
                        player.State = "PAUSED";
                    }
                    return true;
                case "getPlayheadTime":
                    result = (int)PlayheadTime(player);
                    return true;
                case "seek":
                    player.PlayedMs = Int(args[0]);
                    player.StartedAt = clock.ElapsedMilliseconds;
                    return true;
                case "getState":
                    result = Constant(PlayerClass + "$State", player.State);
                    return true;
            }
            return false;
        }

        /// <summary>The controller makes its player when it is created and hands out that one.</summary>
        bool Controller(IntPtr self, string method, out object result)
        {
            result = null;
            if (method == "<init>")
            {
                controllerPlayers[self] = NewObject(PlayerClass);
                return true;
            }
            if (method == "getPlayer")
            {
                result = controllerPlayers[self];
                return true;
            }
            return false;
        }

        long PlayheadTime(Player player)
        {
            return player.PlayedMs + (player.State == "PLAYING" ? clock.ElapsedMilliseconds - player.StartedAt : 0);
        }
    }
}
