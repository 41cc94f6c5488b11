/*
 * Named time accumulators for measuring code sections. Each Profiler adds itself to AllProfilers
 * when created, and a Start then Stop pair adds the seconds between them. ProfilerComponent zeroes
 * every total after five seconds of game time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    class Profiler
    {
        public static List<Profiler> AllProfilers = new List<Profiler>();

        private String name;
        private Stopwatch stopwatch;
        private double elapsedTime;

        public Profiler(String name)
        {
            this.name = name;
            AllProfilers.Add(this);
        }

        public void Start()
        {
            this.stopwatch = Stopwatch.StartNew();
        }

        public void Stop()
        {
            // Start must come first, since it creates the stopwatch. The stopwatch keeps running,
            // so each Stop adds the time since the latest Start.
            this.elapsedTime += stopwatch.Elapsed.TotalSeconds;
        }

        public void Reset(double totalTime)
        {
            this.elapsedTime = 0;
        }

    }

    class ProfilerComponent : GameComponent
    {
        private double totalTime;

        public ProfilerComponent(Game game) : base(game)
        {

        }

        public override void Update(GameTime gameTime)
        {
            totalTime += gameTime.ElapsedGameTime.TotalSeconds;

            if (totalTime >= 5d)
            {
                foreach (Profiler p in Profiler.AllProfilers)
                {
                    p.Reset(totalTime);
                }
                totalTime = 0d;
            }
        }
    }
}
