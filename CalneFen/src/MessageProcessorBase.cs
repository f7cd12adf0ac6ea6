/*
 * Base for message processors: Process runs the subclass's ProcessInternal, logs any exception's
 * message through Android Log.Error under this class's name, then rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using Android.Util;

namespace CalneFen
{
    public abstract class MessageProcessorBase
    {
        protected abstract void ProcessInternal(List<object> message);

        public void Process(List<object> message)
        {
            try
            {
                ProcessInternal(message);
            }
            catch (Exception e)
            {
                Log.Error(CLASSNAME, e.Message);
                throw;
            }
        }

        private static readonly string CLASSNAME = typeof(MessageProcessorBase).Name;
    }
}
