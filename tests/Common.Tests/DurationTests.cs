/*
 * Tests Duration: conversion among hours, minutes, seconds and TimeSpan; arithmetic and
 * comparison; the long and short text forms; and parsing the long form back.
 */
using System;
using Xunit;

namespace Torrimex.Navsuite.Geo.Tests
{
    public class DurationTests
    {
        [Fact]
        public void UnitsAndArithmetic()
        {
            Assert.Equal(90.0, Duration.Hours(1.5).InMinutes, 9);
            Assert.Equal(1.5, Duration.Minutes(90).InHours, 9);
            Assert.Equal(1.0, Duration.Seconds(3600).InHours, 9);
            Assert.Equal(120.0, new Duration(TimeSpan.FromMinutes(2)).InSeconds);
            Assert.Equal(TimeSpan.FromHours(2), Duration.Hours(2).TimeSpan);

            Assert.Equal(90.0, (Duration.Hours(1) + Duration.Minutes(30)).InMinutes, 9);
            Assert.Equal(30.0, (Duration.Hours(1) - Duration.Minutes(30)).InMinutes, 9);
            Assert.Equal(-1, Duration.Hours(1).CompareTo(Duration.Minutes(61)));
            Assert.Equal(0, Duration.Hours(1).CompareTo(Duration.Minutes(60)));
        }

        [Fact]
        public void PrintsLongAndShort()
        {
            Assert.Equal("10h00m", Duration.Hours(10).ToString());
            // 26 h 05 m carries into days: 1d 2h05m.
            Assert.Equal("1d 2h05m", (Duration.Hours(26) + Duration.Minutes(5)).ToString());
            // At 307 s the seconds are printed, so the long form reads 0h05m07s.
            Assert.Equal("0h05m07s", Duration.Seconds(307).ToString());

            // The short form keeps the two largest units and rounds the lower one: 1d 2h36m shows
            // as 1d:3h, because 36 minutes round the hours up.
            Assert.Equal("1d:3h", (Duration.Hours(26) + Duration.Minutes(36)).ToShortString());
            // 2h 30m 40s rounds to 2h:31m, because the 40 seconds carry into the minutes.
            Assert.Equal("2h:31m", (Duration.Hours(2) + Duration.Seconds(30 * 60 + 40)).ToShortString());
            Assert.Equal("5m:07s", Duration.Seconds(307).ToShortString());
        }

        [Fact]
        public void ShortStringOfWholeHourAndDay()
        {
            Assert.Equal("1h:00m", Duration.Hours(1).ToShortString());
            // A zero lower unit is still written: an exact day shows as 1d:0h.
            Assert.Equal("1d:0h", Duration.Hours(24).ToShortString());
        }

        [Fact]
        public void ParseReadsWhatToStringWrites()
        {
            // The long text form must parse back to the same number of seconds.
            foreach (Duration d in new[] { Duration.Hours(26) + Duration.Minutes(5), Duration.Seconds(307) })
                Assert.Equal(d.InSeconds, Duration.Parse(d.ToString()).InSeconds);
        }
    }
}
