// Stand-in for MRDS: the simulation entity, shape and vector proxies that the proxy names, and
// no more. They hold no state of their own but Vector3's X, Y and Z.
using System;
using System.IO;
using Microsoft.Dss.Core;

namespace Microsoft.Robotics.Simulation.Proxy
{
    public class Entity : IDssSerializable, ICloneable
    {
        public virtual void CopyTo(IDssSerializable target) { }
        public virtual object Clone() { return MemberwiseClone(); }
        public virtual void Serialize(BinaryWriter writer) { }
        public virtual object Deserialize(BinaryReader reader) { return this; }
    }
}

namespace Microsoft.Robotics.Simulation.Engine.Proxy
{
    public class VisualEntity : Microsoft.Robotics.Simulation.Proxy.Entity { }
    public class SingleShapeEntity : VisualEntity { }
    public class MultiShapeEntity : VisualEntity { }
    public class TriangleMeshEnvironmentEntity : VisualEntity { }
    public class WheelEntity : VisualEntity { }

    public enum SpritePivotType { }
    public enum SpritePositioningType { }
}

namespace Microsoft.Robotics.Simulation.Physics.Proxy
{
    public class BoxShape : IDssSerializable
    {
        public void CopyTo(IDssSerializable target) { }
        public void Serialize(BinaryWriter writer) { }
        public object Deserialize(BinaryReader reader) { return this; }
    }

    public class SphereShape : IDssSerializable
    {
        public void CopyTo(IDssSerializable target) { }
        public void Serialize(BinaryWriter writer) { }
        public object Deserialize(BinaryReader reader) { return this; }
    }

    public class ConvexMeshShape : IDssSerializable
    {
        public void CopyTo(IDssSerializable target) { }
        public void Serialize(BinaryWriter writer) { }
        public object Deserialize(BinaryReader reader) { return this; }
    }
}

namespace Microsoft.Robotics.PhysicalModel.Proxy
{
    public struct Vector3 : IDssSerializable
    {
        public float X;
        public float Y;
        public float Z;

        /// <summary>A boxed Vector3 target cannot be changed through a cast, and nothing copies one so.</summary>
        public void CopyTo(IDssSerializable target)
        {
            throw new NotSupportedException();
        }

        public void Serialize(BinaryWriter writer)
        {
            writer.Write(X);
            writer.Write(Y);
            writer.Write(Z);
        }

        /// <summary>Reads X, Y and Z into this value and returns it boxed.</summary>
        public object Deserialize(BinaryReader reader)
        {
            X = reader.ReadSingle();
            Y = reader.ReadSingle();
            Z = reader.ReadSingle();
            return this;
        }
    }
}
