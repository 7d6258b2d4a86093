/*
 * Event payload holding an optional text description and any object. The constructors set nothing,
 * only the object, or both values. Both properties can still be changed after construction.
 */
using System;

namespace Mole
{
    public class EventAlertArgs: EventArgs
    {
        private string _description;
        private object _object;

        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }
        public object Object
        {
            set { _object = value; }
            get { return _object; }
        }

        public EventAlertArgs() { }
        public EventAlertArgs(Object obj)
        {
            Object = obj;
        }
        public EventAlertArgs(string description, Object obj)
        {
            Description = description;
            Object = obj;
        }
    }
}
