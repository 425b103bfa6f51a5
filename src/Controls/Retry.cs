/*
 * Runs an action repeatedly until it succeeds or the attempt count runs out, blocking the calling
 * thread between attempts. The OpenFile variants do the same and also write progress and failure
 * text to an optional WPF Label. The non-generic overloads wrap the action in a function that
 * returns null and discard that result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;

namespace TeltaTro.Controls
{
    public static class Retry
    {
        public static void Do(
            Action action,
            TimeSpan retryInterval,
            int retryCount = 3)
        {
            Do<object>(() =>
            {
                action();
                return null;
            }, retryInterval, retryCount);
        }

        public static void OpenFile(
            Action action,
            TimeSpan retryInterval,
            int retryCount = 3, Label outputLabel = null)
        {
            OpenFile<object>(() =>
            {
                action();
                return null;
            }, retryInterval, retryCount, outputLabel);
        }

        public static T Do<T>(
            Func<T> action,
            TimeSpan retryInterval,
            int retryCount = 3)
        {
            var exceptions = new List<Exception>();

            // Every failure is recorded and followed by a sleep, including the last one. With
            // retryCount 3 and a one-second interval, three failures wait about three seconds
            // before the AggregateException holding all three is thrown. A retryCount of zero or
            // less runs nothing and throws an empty AggregateException.
            for (int retry = 0; retry < retryCount; retry++)
            {
                try
                {
                    return action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    Thread.Sleep(retryInterval);
                }
            }

            throw new AggregateException(exceptions);
        }

        public static T OpenFile<T>(
            Func<T> action,
            TimeSpan retryInterval,
            int retryCount = 3, Label outputLabel = null)
        {
            var exceptions = new List<Exception>();

            for (int retry = 0; retry < retryCount; retry++)
            {
                try
                {
                    return action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    // The label shows the wait message after each failed attempt and the failure
                    // message once every attempt has failed.
                    if (outputLabel != null)
                    {
                        outputLabel.Content = "Please Wait. Opening file in TeltaTro Pro";
                    }
                    Thread.Sleep(retryInterval);
                }
            }

            if (outputLabel != null)
            {
                outputLabel.Content = "Unable to open file in TeltaTro Pro. Please check that TeltaTro Pro is Open.";
            }
            throw new AggregateException(exceptions);
        }
    }
}
