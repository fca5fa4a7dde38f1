/*
 * Connector subclass that always reports itself valid, turns down every speed change by returning
 * false, does nothing on Close, and identifies itself as Connector.TYPE_DUMMY.
 */
using System;
using System.IO.Ports;

namespace WelviTor
{
    public class Dummy : Connector
    {
        public Dummy() : base()
        {
        }

        public Dummy(String name) : base(name)
        {
        }
       
        public override bool valid()
        {
            return true;
        }

        public override bool setSpeed(int speed)
        {
            return false;
        }

        public override void Close()
        {
        }

        public override int getConnType()
        {
            return Connector.TYPE_DUMMY;
        }

    }
}
