// Stand-in for MRDS: the CCR ports and the SOAP fault that the proxy names, and no more.
// Ports queue what is posted; nothing dispatches or runs handlers.
using System.Collections.Generic;

namespace Microsoft.Ccr.Core
{
    public interface IPort
    {
    }

    public class Port<T> : IPort
    {
        readonly Queue<T> _items = new Queue<T>();

        public void Post(T item)
        {
            _items.Enqueue(item);
        }

        /// <summary>Takes the oldest item posted; false when none is left.</summary>
        public bool Test(out T item)
        {
            return _items.TryDequeue(out item);
        }
    }

    /// <summary>The ports that one receive chooses between.</summary>
    public class Choice
    {
        public Choice(params IPort[] ports)
        {
            Ports = ports;
        }

        public IReadOnlyList<IPort> Ports { get; }
    }

    public class PortSet<T0, T1>
    {
        public Port<T0> P0 { get; } = new Port<T0>();
        public Port<T1> P1 { get; } = new Port<T1>();

        public void Post(T0 item) { P0.Post(item); }
        public void Post(T1 item) { P1.Post(item); }

        public static implicit operator Choice(PortSet<T0, T1> portSet)
        {
            return new Choice(portSet.P0, portSet.P1);
        }
    }

    public class PortSet<T0, T1, T2, T3>
    {
        public Port<T0> P0 { get; } = new Port<T0>();
        public Port<T1> P1 { get; } = new Port<T1>();
        public Port<T2> P2 { get; } = new Port<T2>();
        public Port<T3> P3 { get; } = new Port<T3>();

        public void Post(T0 item) { P0.Post(item); }
        public void Post(T1 item) { P1.Post(item); }
        public void Post(T2 item) { P2.Post(item); }
        public void Post(T3 item) { P3.Post(item); }
    }
}

namespace W3C.Soap
{
    public class Fault
    {
    }
}
