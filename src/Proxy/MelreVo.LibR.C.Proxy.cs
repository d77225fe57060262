/*
 * Data classes for simulation entities, each of which copies, clones and binary-serializes its own
 * fields. The entities are a music player, a wheeled robot and its armed variant, an LED light, a
 * laser rangefinder with an IR sensor built on it, and an entity with no fields of its own. Each
 * CopyTo, Serialize and Deserialize calls the base version first, so a subclass's fields always
 * follow its base's fields. Serialize and Deserialize must visit fields in the same order and with
 * the same types. Nullable reference fields carry a leading byte, 0 for null and 1 for present.
 * Clone builds a fresh instance and fills it through CopyTo, which gives nested wheels and shapes
 * new instances of their own.
 */
using System.IO;
using System.ComponentModel;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
namespace MelreVo.Lib.Proxy {

	[DataContract(Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
    [XmlRoot("RE_MusicPlayer", Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	public class RE_MusicPlayer : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity  , Microsoft.Dss.Core.IDssSerializable, System.ICloneable
	{
	/// <summary>
	/// Both fields are strings, so CopyTo can share the references; .NET strings are immutable, and
	/// a change to one object cannot show through the other.
	/// </summary>
	private string _nickname;
	private string _MusicFileName;
	
         public RE_MusicPlayer ()
         {
         }

		[DataMember(Order = -1)]
		public string nickname
		{
			get {return _nickname;}
			set {_nickname = value;}
		}

		[DataMember(Order = -1)]
		[Description("The music File.")]
		public string MusicFileName
		{
			get {return _MusicFileName;}
			set {_MusicFileName = value;}
		}
	public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
	{
		base.CopyTo(target);
		// By this point base.CopyTo has already copied the base fields; the cast throws
		// InvalidCastException if target is not an RE_MusicPlayer or a subclass of it.
		RE_MusicPlayer typedTarget = (RE_MusicPlayer) target;
		typedTarget._nickname =  _nickname;
		typedTarget._MusicFileName =  _MusicFileName;
	}
	public override object Clone()
	{
		var retObj = new RE_MusicPlayer();
		this.CopyTo(retObj);
		return retObj;
	}
	
	public override void Serialize(System.IO.BinaryWriter writer)
	{
		base.Serialize(writer);
		// Each string is written as a presence byte followed, only when that byte is 1, by
		// BinaryWriter's length-prefixed UTF-8 form. For example, a null nickname and a
		// MusicFileName of "a" write 0, then 1, a length byte of 1 and the byte for 'a'.
		if (_nickname == null) {writer.Write( (byte)0);} 
		else {writer.Write((byte)1);writer.Write( _nickname);} 
		if (_MusicFileName == null) {writer.Write( (byte)0);} 
		else {writer.Write((byte)1);writer.Write( _MusicFileName);} 
	}
	
	public override object Deserialize(System.IO.BinaryReader reader)
	{
		base.Deserialize(reader);
		// Any non-zero byte counts as present. A 0 leaves the field as it was, which is null on an
		// object fresh from the constructor.
		if (reader.ReadByte() != 0) {  _nickname =  reader.ReadString();}
		if (reader.ReadByte() != 0) {  _MusicFileName =  reader.ReadString();}
		return this;
	}
	};

	[XmlRoot("DIY_WheelRobot_Entity", Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	[Browsable(false)]
	[DataContract(Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	public class DIY_WheelRobot_Entity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity  , Microsoft.Dss.Core.IDssSerializable, System.ICloneable
	{
	/// <summary>
	/// Serialize writes this enum as an Int32, and Deserialize casts any Int32 back, including
	/// values that no member of the enum names.
	/// </summary>
	private CS.Base.RobotDesign.RobotType _DIY_Type;
	private string _WheelMesh;
	private string _InterfaceFile;
	private bool _IsEnabled;
	private float _SpeedScaling;
	private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _RightWheel;
	private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _LeftWheel;
	private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _backWheel;
	private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _frontWheel;
	private Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape _conveMeshShape;
	/// <summary>
	/// Entries may be null; CopyTo, Serialize and Deserialize keep each null at its position, so
	/// indexes line up after a copy or a round trip.
	/// </summary>
	private System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape> _chassisShapes;
	private Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape _CasterWheelShape;
	private double _RotateDegreesAngleThreshold;
	private float _MaxSpeed;
	private float _Acceleration;
	
         public DIY_WheelRobot_Entity ()
         {
         }

		[DataMember(Order = -1)]
		public CS.Base.RobotDesign.RobotType DIY_Type
		{
			get {return _DIY_Type;}
			set {_DIY_Type = value;}
		}

		[DataMember(Order = -1)]
		public string WheelMesh
		{
			get {return _WheelMesh;}
			set {_WheelMesh = value;}
		}

		[DataMember(Order = -1)]
		public string InterfaceFile
		{
			get {return _InterfaceFile;}
			set {_InterfaceFile = value;}
		}

		[DataMember(Order = -1)]
		[Description("True if the drive mechanism is enabled.")]
		public bool IsEnabled
		{
			get {return _IsEnabled;}
			set {_IsEnabled = value;}
		}

		[DataMember(Order = -1)]
		[Description("Scaling factor to apply to motor torgue requests.")]
		public float SpeedScaling
		{
			get {return _SpeedScaling;}
			set {_SpeedScaling = value;}
		}

		[DataMember(Order = -1)]
		[Description("Right wheel child entity.")]
		public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity RightWheel
		{
			get {return _RightWheel;}
			set {_RightWheel = value;}
		}

		[DataMember(Order = -1)]
		[Description("Left wheel child entity.")]
		public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity LeftWheel
		{
			get {return _LeftWheel;}
			set {_LeftWheel = value;}
		}

		[DataMember(Order = -1)]
		[Description("Back wheel child entity.")]
		public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity backWheel
		{
			get {return _backWheel;}
			set {_backWheel = value;}
		}

		[DataMember(Order = -1)]
		[Description("Front wheel child entity.")]
		public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity frontWheel
		{
			get {return _frontWheel;}
			set {_frontWheel = value;}
		}

		[DataMember(Order = -1)]
		[Description("The Chasis Shape.")]
		public Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape conveMeshShape
		{
			get {return _conveMeshShape;}
			set {_conveMeshShape = value;}
		}

		[DataMember(Order = -1)]
		[Description("List of box shapes that make up the entity.")]
		public System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape> chassisShapes
		{
			get {return _chassisShapes;}
			set {_chassisShapes = value;}
		}

		[DataMember(Order = -1)]
		[Description("Caster wheel physics shape.")]
		public Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape CasterWheelShape
		{
			get {return _CasterWheelShape;}
			set {_CasterWheelShape = value;}
		}

		[DataMember(Order = -1)]
		[Description("Threshold for stopping scheduled rotation")]
		public double RotateDegreesAngleThreshold
		{
			get {return _RotateDegreesAngleThreshold;}
			set {_RotateDegreesAngleThreshold = value;}
		}

		[DataMember(Order = -1)]
		public float MaxSpeed
		{
			get {return _MaxSpeed;}
			set {_MaxSpeed = value;}
		}

		[DataMember(Order = -1)]
		public float Acceleration
		{
			get {return _Acceleration;}
			set {_Acceleration = value;}
		}
	public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
	{
		base.CopyTo(target);
		DIY_WheelRobot_Entity typedTarget = (DIY_WheelRobot_Entity) target;
		typedTarget._DIY_Type =  _DIY_Type;
		typedTarget._WheelMesh =  _WheelMesh;
		typedTarget._InterfaceFile =  _InterfaceFile;
		typedTarget._IsEnabled =  _IsEnabled;
		typedTarget._SpeedScaling =  _SpeedScaling;
		// Value fields and strings are assigned directly. Each wheel and shape gets a new instance
		// filled by its own CopyTo, so edits to the copy's children don't reach this object. A
		// null source field leaves the target's field untouched rather than clearing it.
		if ( _RightWheel != null )
		{
			var tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
			_RightWheel.CopyTo(tmp);
			typedTarget._RightWheel = tmp;
		}
		if ( _LeftWheel != null )
		{
			var tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
			_LeftWheel.CopyTo(tmp);
			typedTarget._LeftWheel = tmp;
		}
		if ( _backWheel != null )
		{
			var tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
			_backWheel.CopyTo(tmp);
			typedTarget._backWheel = tmp;
		}
		if ( _frontWheel != null )
		{
			var tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
			_frontWheel.CopyTo(tmp);
			typedTarget._frontWheel = tmp;
		}
		if ( _conveMeshShape != null )
		{
			var tmp = new Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape();
			_conveMeshShape.CopyTo(tmp);
			typedTarget._conveMeshShape = tmp;
		}
		if ( _chassisShapes != null )
		{
			// The list is rebuilt at the same length with its capacity preset. For example, [boxA,
			// null, boxB] becomes [copy of boxA, null, copy of boxB].
			var count =_chassisShapes.Count;
			var shapes = new System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape>(count);
			for (var i = 0; i < count; i++)
			{
				Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape shape;
				if ( _chassisShapes[i] != null )
				{
					shape = new Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape();
					_chassisShapes[i].CopyTo(shape);
				}
				else
				{
					shape = null;
				}
				shapes.Add(shape);
			}
			typedTarget._chassisShapes = shapes;
		}
		if ( _CasterWheelShape != null )
		{
			var tmp = new Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape();
			_CasterWheelShape.CopyTo(tmp);
			typedTarget._CasterWheelShape = tmp;
		}
		typedTarget._RotateDegreesAngleThreshold =  _RotateDegreesAngleThreshold;
		typedTarget._MaxSpeed =  _MaxSpeed;
		typedTarget._Acceleration =  _Acceleration;
	}
	public override object Clone()
	{
		// The fresh instance starts with null reference fields, so any field that is null here
		// stays null in the clone, and every non-null child is a new instance.
		var retObj = new DIY_WheelRobot_Entity();
		this.CopyTo(retObj);
		return retObj;
	}
	
	public override void Serialize(System.IO.BinaryWriter writer)
	{
		base.Serialize(writer);
		// This is the first field after the base data, and Deserialize reads it back with
		// ReadInt32 at the same point.
		writer.Write((int)_DIY_Type);
		if (_WheelMesh == null) {writer.Write( (byte)0);} 
		else {writer.Write((byte)1);writer.Write( _WheelMesh);} 
		if (_InterfaceFile == null) {writer.Write( (byte)0);} 
		else {writer.Write((byte)1);writer.Write( _InterfaceFile);} 
		// The bool takes one byte and the float four; neither gets a presence byte, since value
		// types cannot be null.
		writer.Write( _IsEnabled);
		writer.Write( _SpeedScaling);
		// Each child writes a presence byte, then its own full stream including its base data. The
		// stream stores no length for a child, so the reader must consume exactly what that
		// child's Serialize wrote.
		if (_RightWheel == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			_RightWheel.Serialize(writer);
		}
		if (_LeftWheel == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			_LeftWheel.Serialize(writer);
		}
		if (_backWheel == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			_backWheel.Serialize(writer);
		}
		if (_frontWheel == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			_frontWheel.Serialize(writer);
		}
		if (_conveMeshShape == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			_conveMeshShape.Serialize(writer);
		}
		// The list is written as a presence byte, an Int32 count, then a presence byte for each
		// element followed by the shape's data when that byte is 1. For example, [box, null]
		// writes 1, Int32 2, 1, the box data, 0.
		if (_chassisShapes == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			writer.Write( _chassisShapes.Count);
			for (var i=0; i < _chassisShapes.Count; i++)
			{ 
				if (_chassisShapes[i] == null) {writer.Write( (byte)0);} 
				else
				{
					writer.Write((byte)1);
					_chassisShapes[i].Serialize(writer);
				}
			}
		}
		if (_CasterWheelShape == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			_CasterWheelShape.Serialize(writer);
		}
		// These three values end the record, written as a double and two floats; Deserialize must
		// read them with ReadDouble, ReadSingle and ReadSingle in that order.
		writer.Write( _RotateDegreesAngleThreshold);
		writer.Write( _MaxSpeed);
		writer.Write( _Acceleration);
	}
	
	public override object Deserialize(System.IO.BinaryReader reader)
	{
		base.Deserialize(reader);
		_DIY_Type = (CS.Base.RobotDesign.RobotType)reader.ReadInt32();
		if (reader.ReadByte() != 0) {  _WheelMesh =  reader.ReadString();}
		if (reader.ReadByte() != 0) {  _InterfaceFile =  reader.ReadString();}
		_IsEnabled = reader.ReadBoolean();
		_SpeedScaling = reader.ReadSingle();
		// Each child is read into a fresh instance. The cast relies on Deserialize returning the
		// object it filled, as every Deserialize here returns this.
		if (reader.ReadByte() != 0)
		{
			 _RightWheel = (Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity()).Deserialize(reader);
		}
		if (reader.ReadByte() != 0)
		{
			 _LeftWheel = (Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity()).Deserialize(reader);
		}
		if (reader.ReadByte() != 0)
		{
			 _backWheel = (Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity()).Deserialize(reader);
		}
		if (reader.ReadByte() != 0)
		{
			 _frontWheel = (Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity()).Deserialize(reader);
		}
		if (reader.ReadByte() != 0)
		{
			 _conveMeshShape = (Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape)(new Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape()).Deserialize(reader);
		}
		if (reader.ReadByte() != 0)
		{
			// count comes straight from the stream and is used as the list capacity; a negative
			// value makes the List constructor throw ArgumentOutOfRangeException.
			var count =reader.ReadInt32();
			 _chassisShapes =  new System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape>(count);
			for (var i = 0; i < count; i++)
			{
				 // A null slot is added first so that index i exists. It is replaced only when the
				 // element's presence byte is non-zero, which keeps null entries in place.
				 _chassisShapes.Add(default(Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape));
				if (reader.ReadByte() != 0)
				{
					 _chassisShapes[i] = (Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape)(new Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape()).Deserialize(reader);
				}
			}
		}
		if (reader.ReadByte() != 0)
		{
			 _CasterWheelShape = (Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape)(new Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape()).Deserialize(reader);
		}
		_RotateDegreesAngleThreshold = reader.ReadDouble();
		_MaxSpeed = reader.ReadSingle();
		_Acceleration = reader.ReadSingle();
		return this;
	}
	};

	[XmlRoot("LED_Light", Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	[DataContract(Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	[Browsable(false)]
	public class LED_Light : Microsoft.Robotics.Simulation.Engine.Proxy.SingleShapeEntity  , Microsoft.Dss.Core.IDssSerializable, System.ICloneable
	{
	/// <summary>
	/// The base here is SingleShapeEntity rather than VisualEntity, so base.CopyTo and
	/// base.Serialize handle that type's data before these two ints.
	/// </summary>
	private int _color;
	private int _team;
	
         public LED_Light ()
         {
         }

		[DataMember(Order = -1)]
		public int color
		{
			get {return _color;}
			set {_color = value;}
		}

		[DataMember(Order = -1)]
		public int team
		{
			get {return _team;}
			set {_team = value;}
		}
	public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
	{
		base.CopyTo(target);
		LED_Light typedTarget = (LED_Light) target;
		typedTarget._color =  _color;
		typedTarget._team =  _team;
	}
	public override object Clone()
	{
		var retObj = new LED_Light();
		this.CopyTo(retObj);
		return retObj;
	}
	
	public override void Serialize(System.IO.BinaryWriter writer)
	{
		base.Serialize(writer);
		// Two Int32 values with no presence bytes, so this class adds a fixed eight bytes after
		// the base data.
		writer.Write( _color);
		writer.Write( _team);
	}
	
	public override object Deserialize(System.IO.BinaryReader reader)
	{
		base.Deserialize(reader);
		_color = reader.ReadInt32();
		_team = reader.ReadInt32();
		return this;
	}
	};

	[DataContract(Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	[XmlRoot("CLR_LaserRangeFinderEntity", Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	public class CLR_LaserRangeFinderEntity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity  , Microsoft.Dss.Core.IDssSerializable, System.ICloneable
	{
	private Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape _LaserBox;
	
         public CLR_LaserRangeFinderEntity ()
         {
         }

		[DataMember(Order = -1)]
		[Description("The geometry representation of the laser rangefinder.")]
		public Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape LaserBox
		{
			get {return _LaserBox;}
			set {_LaserBox = value;}
		}
	public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
	{
		base.CopyTo(target);
		CLR_LaserRangeFinderEntity typedTarget = (CLR_LaserRangeFinderEntity) target;
		// The box is copied into a new BoxShape; a null box leaves the target's box unchanged.
		if ( _LaserBox != null )
		{
			var tmp = new Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape();
			_LaserBox.CopyTo(tmp);
			typedTarget._LaserBox = tmp;
		}
	}
	public override object Clone()
	{
		var retObj = new CLR_LaserRangeFinderEntity();
		this.CopyTo(retObj);
		return retObj;
	}
	
	public override void Serialize(System.IO.BinaryWriter writer)
	{
		base.Serialize(writer);
		// This block follows the VisualEntity data and comes before anything a subclass writes,
		// such as CLR_IREntity's fields.
		if (_LaserBox == null) {writer.Write( (byte)0);} 
		else
		{
			writer.Write((byte)1);
			_LaserBox.Serialize(writer);
		}
	}
	
	public override object Deserialize(System.IO.BinaryReader reader)
	{
		base.Deserialize(reader);
		if (reader.ReadByte() != 0)
		{
			 _LaserBox = (Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape)(new Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape()).Deserialize(reader);
		}
		return this;
	}
	};

	[DataContract(Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	[XmlRoot("CLR_IREntity", Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	public class CLR_IREntity : CLR_LaserRangeFinderEntity  , Microsoft.Dss.Core.IDssSerializable, System.ICloneable
	{
	/// <summary>
	/// Each method here calls the rangefinder's version first, so the stream order is the base
	/// entity, the LaserBox block, Distance, then RayOffset.
	/// </summary>
	private float _Distance;
	private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _RayOffset;
	
         public CLR_IREntity ()
         {
         }

		[DataMember(Order = -1)]
		public float Distance
		{
			get {return _Distance;}
			set {_Distance = value;}
		}

		[DataMember(Order = -1)]
		public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 RayOffset
		{
			get {return _RayOffset;}
			set {_RayOffset = value;}
		}
	public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
	{
		base.CopyTo(target);
		CLR_IREntity typedTarget = (CLR_IREntity) target;
		typedTarget._Distance =  _Distance;
		// Vector3 is a struct, so this assignment copies RayOffset's value; the shapes the
		// rangefinder holds are classes and need new instances.
		typedTarget._RayOffset =  _RayOffset;
	}
	public override object Clone()
	{
		var retObj = new CLR_IREntity();
		this.CopyTo(retObj);
		return retObj;
	}
	
	public override void Serialize(System.IO.BinaryWriter writer)
	{
		base.Serialize(writer);
		writer.Write( _Distance);
		// RayOffset gets no presence byte: as a struct it always has a value, so it is always
		// written and always read.
		_RayOffset.Serialize(writer);
	}
	
	public override object Deserialize(System.IO.BinaryReader reader)
	{
		base.Deserialize(reader);
		_Distance = reader.ReadSingle();
		// A new Vector3 reads its own data, and the returned object is unboxed back into the
		// field.
		_RayOffset = (Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(new Microsoft.Robotics.PhysicalModel.Proxy.Vector3()).Deserialize(reader);
		return this;
	}
	};

	[DataContract(Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	[XmlRoot("DIY_WheelWithArm_RobotEntity", Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	[Browsable(false)]
	public class DIY_WheelWithArm_RobotEntity : DIY_WheelRobot_Entity  , Microsoft.Dss.Core.IDssSerializable, System.ICloneable
	{
	/// <summary>
	/// CopyTo gives the target its own array of these flags, so changing one object's flags does
	/// not affect the other's.
	/// </summary>
	private bool[] _bComponent;
	private int _SensorPara_Num;
	private int _ActuatorPara_Num;
	private string _nickname;
	
         public DIY_WheelWithArm_RobotEntity ()
         {
         }

		[DataMember(Order = -1)]
		[Browsable(false)]
		public bool[] bComponent
		{
			get {return _bComponent;}
			set {_bComponent = value;}
		}

		[DataMember(Order = -1)]
		public int SensorPara_Num
		{
			get {return _SensorPara_Num;}
			set {_SensorPara_Num = value;}
		}

		[DataMember(Order = -1)]
		public int ActuatorPara_Num
		{
			get {return _ActuatorPara_Num;}
			set {_ActuatorPara_Num = value;}
		}

		[DataMember(Order = -1)]
		public string nickname
		{
			get {return _nickname;}
			set {_nickname = value;}
		}
	public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
	{
		base.CopyTo(target);
		DIY_WheelWithArm_RobotEntity typedTarget = (DIY_WheelWithArm_RobotEntity) target;
		if ( _bComponent != null )
		{
			var copy = new bool[_bComponent.Length];
			// Buffer.ByteLength on a bool[] counts one byte per element, so every element is
			// copied; a 3-element array copies 3 bytes.
			System.Buffer.BlockCopy(_bComponent, 0, copy, 0, System.Buffer.ByteLength(_bComponent));
			typedTarget._bComponent = copy;
		}
		typedTarget._SensorPara_Num =  _SensorPara_Num;
		typedTarget._ActuatorPara_Num =  _ActuatorPara_Num;
		typedTarget._nickname =  _nickname;
	}
	public override object Clone()
	{
		var retObj = new DIY_WheelWithArm_RobotEntity();
		this.CopyTo(retObj);
		return retObj;
	}
	
	public override void Serialize(System.IO.BinaryWriter writer)
	{
		base.Serialize(writer);
		if (_bComponent == null) {writer.Write( (byte)0);} 
		else
		{
			// After the presence byte, an Int32 of 1 comes before the length, and Deserialize
			// reads and discards it, so both sides must change together. For example, [true,
			// false] writes 1, Int32 1, Int32 2, 1, 0.
			writer.Write((byte)1);writer.Write(1);
			writer.Write( _bComponent.Length);
			for (var i=0; i < _bComponent.Length; i++)
			{writer.Write( _bComponent[i]);}
		}
		// Two Int32 values follow the array block, then the nickname in the same presence-byte
		// string layout that RE_MusicPlayer uses.
		writer.Write( _SensorPara_Num);
		writer.Write( _ActuatorPara_Num);
		if (_nickname == null) {writer.Write( (byte)0);} 
		else {writer.Write((byte)1);writer.Write( _nickname);} 
	}
	
	public override object Deserialize(System.IO.BinaryReader reader)
	{
		base.Deserialize(reader);
		if (reader.ReadByte() != 0)
		{
			// Discards the Int32 that Serialize writes before the length.
			reader.ReadInt32();
			var length =reader.ReadInt32();
			 // length is used as read; a negative value makes the array allocation throw
			 // OverflowException.
			 _bComponent = new bool[length];
			for (var i = 0; i < length; i++)
			{
				 _bComponent[i] = reader.ReadBoolean();
			}
		}
		_SensorPara_Num = reader.ReadInt32();
		_ActuatorPara_Num = reader.ReadInt32();
		if (reader.ReadByte() != 0) {  _nickname =  reader.ReadString();}
		return this;
	}
	};

	[DataContract(Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
    [XmlRoot("ViewUpdateEntity", Namespace="http://rescuesim.example/2019/06/rescue.lib.ap.html")]
	public class ViewUpdateEntity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity  , Microsoft.Dss.Core.IDssSerializable, System.ICloneable
	{
	
         /// <summary>
         /// The class holds no state of its own, so each override only delegates to VisualEntity,
         /// and its stream is exactly the base entity's.
         /// </summary>
         public ViewUpdateEntity ()
         {
         }

	public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
	{
		base.CopyTo(target);
		// The cast still throws InvalidCastException when target is any other type.
		ViewUpdateEntity typedTarget = (ViewUpdateEntity) target;
	}
	public override object Clone()
	{
		var retObj = new ViewUpdateEntity();
		this.CopyTo(retObj);
		return retObj;
	}
	
	public override void Serialize(System.IO.BinaryWriter writer)
	{
		base.Serialize(writer);
	}
	
	public override object Deserialize(System.IO.BinaryReader reader)
	{
		base.Deserialize(reader);
		return this;
	}
	};

}
