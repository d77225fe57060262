/*
 * Defines binary- and clone-capable data types for a simulation service: an empty state type, an
 * empty field-info type, a field entity, a score board sprite, a gem entity and a wheeled robot
 * entity. Each type has the same four-part contract. Clone builds a fresh instance of its own type
 * and fills it through CopyTo, and Serialize and Deserialize write and read a binary stream field
 * by field. The four entity types call their base class first in CopyTo, Serialize and
 * Deserialize, so a subclass's bytes follow its base's bytes on the stream. Within a type,
 * Serialize and Deserialize must agree exactly on field order, null markers and value widths, or
 * every later read lands on the wrong bytes.
 */
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Serializer;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Robotics.Simulation.Engine.Proxy;
using Microsoft.Robotics.Simulation.Proxy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Dss.Core.DsspHttp;
using MelreVo.Lib.Proxy;

namespace MelreVo.Lib.Proxy
{
  /// <summary>
  /// State type with no data members: CopyTo copies nothing, Serialize writes no bytes, and
  /// Deserialize reads none and returns the same instance, so its binary form is empty.
  /// </summary>
  [Microsoft.Dss.Core.Attributes.DataContract(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html")]
  [XmlRoot(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html",
    ElementName = "MelreVoLibState")]
  public class MelreVoLibState : IDssSerializable, ICloneable
  {
    public MelreVoLibState() { }
        
    /// <summary> 
    /// Copies all class members to target object
    /// </summary>
    public virtual void CopyTo(IDssSerializable target)
    {  // **** initialize target ******
      // The cast still throws if target is not a MelreVoLibState, even though no members are
      // copied.
      MelreVoLibState targetTyped = (MelreVoLibState)target;
      return;
    }
    /// <summary> 
    /// Returns a copy of this object
    /// </summary>
    public virtual object Clone()
    {
      // Clone still returns a new, distinct instance even with nothing to copy, and it goes
      // through CopyTo so that any member CopyTo handles is cloned too.
      MelreVoLibState retVal = new MelreVoLibState();
      this.CopyTo(retVal);
      return retVal;
    }
    public virtual void Serialize(System.IO.BinaryWriter writer)
    {
    }
    /// <summary>
    /// Returns the instance it was called on rather than a new object, so the caller's object and
    /// the returned one are the same.
    /// </summary>
    public virtual object Deserialize(System.IO.BinaryReader reader)
    {
      return this;
    }
  }

  /// <summary>
  /// Has the same empty shape as the state type: no members, an empty binary form, and a CopyTo
  /// whose only effect is the type check made by its cast.
  /// </summary>
  [Microsoft.Dss.Core.Attributes.DataContract(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html")]
  [XmlRoot(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html",
    ElementName = "FieldInfo")]
  public class FieldInfo : IDssSerializable, ICloneable
  {
    public FieldInfo() { }
        
    /// <summary> 
    /// Copies all class members to target object
    /// </summary>
    public virtual void CopyTo(IDssSerializable target)
    {  // **** initialize target ******
      // An InvalidCastException here is the only way CopyTo can fail, since nothing is copied.
      FieldInfo targetTyped = (FieldInfo)target;
      return;
    }
    /// <summary> 
    /// Returns a copy of this object
    /// </summary>
    public virtual object Clone()
    {
      FieldInfo retVal = new FieldInfo();
      this.CopyTo(retVal);
      return retVal;
    }
    public virtual void Serialize(System.IO.BinaryWriter writer)
    {
    }
    public virtual object Deserialize(System.IO.BinaryReader reader)
    {
      return this;
    }
  }

  /// <summary>
  /// Field entity that adds no members to MultiShapeEntity, so its four contract methods only
  /// forward to the base and its copy and its bytes are exactly the base class's.
  /// </summary>
  [Microsoft.Dss.Core.Attributes.DataContract(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html")]
  [XmlRoot(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html",
    ElementName = "TreasureHuntField")]
  public class TreasureHuntField : MultiShapeEntity, Microsoft.Dss.Core.IDssSerializable, ICloneable
  {

    public TreasureHuntField() { }
        
    public override void CopyTo(IDssSerializable target)
    { // **** update base class members ****
      // All the copying is done by MultiShapeEntity. The cast that follows only checks that the
      // target is a TreasureHuntField.
      base.CopyTo(target);
      // **** initialize target ******
      TreasureHuntField targetTyped = (TreasureHuntField)target;
    }
    public override object Clone()
    {
      // Constructing TreasureHuntField here makes the clone this type. CopyTo then fills in the
      // inherited members.
      TreasureHuntField retVal = new TreasureHuntField();
      this.CopyTo(retVal);
      return retVal;
    }
    public override void Serialize(System.IO.BinaryWriter writer)
    {
      base.Serialize(writer);
    }
    public override object Deserialize(System.IO.BinaryReader reader)
    {
      // The base's return value is ignored and this instance is returned, because it is the object
      // the base read into.
      base.Deserialize(reader);
      return this;
    }
  }

  /// <summary>
  /// Visual entity carrying what a score board shows: sprite and texture sizes, placement types,
  /// font, team names and scores as text, found-gem lists per team, time strings and a field type.
  /// CopyTo copies every field and gives the target fresh gem lists. Serialize writes the fields in
  /// declaration order after the base's bytes, and Deserialize reads them back in that same order.
  /// </summary>
  [Microsoft.Dss.Core.Attributes.DataContract(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html")]
  [XmlRoot(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html",
    ElementName = "ScoreBoardSprite")]
  public class ScoreBoardSprite : VisualEntity, Microsoft.Dss.Core.IDssSerializable, ICloneable
  {
    
    /// <summary>
    /// Written and read as a 4-byte float, like Height and FontSize.
    /// </summary>
    private float _Width;
    
    private float _Height;
    
    /// <summary>
    /// Written and read as a 4-byte Int32, like TextureHeight, MyID and FieldType.
    /// </summary>
    private int _TextureWidth;
    
    private int _TextureHeight;
    
    /// <summary>
    /// Stored as an enum but carried on the wire as an Int32. On reading, any Int32 is cast back
    /// without a range check.
    /// </summary>
    private SpritePivotType _PivotType;
    
    private SpritePositioningType _PositioningType;
    
    /// <summary>
    /// This and every other string field may be null. On the wire a null is a single 0 byte, and a
    /// value is a 1 byte followed by the text.
    /// </summary>
    private string _nickname;
    
    private string _FontFamily;
    
    private float _FontSize;
    
    private int _MyID;
    
    private string _BlueTeamName;
    
    private string _RedTeamName;
    
    /// <summary>
    /// Scores are held as text, not numbers, and are copied and serialized like the other strings.
    /// </summary>
    private string _BlueScore;
    
    private string _RedScore;
    
    private string _BlueA_LoadString;
    
    private string _RedA_LoadString;
    
    /// <summary>
    /// Null and empty are kept apart on the wire: null is one 0 byte, and an empty list is a 1 byte
    /// plus a count of 0.
    /// </summary>
    private List<GemType> _RedA_FoundGems;
    
    private List<GemType> _BlueA_FoundGems;
    
    private string _CurTime;
    
    private string _GameTime;
    
    /// <summary>
    /// Last field in the binary layout, always 4 bytes.
    /// </summary>
    private int _FieldType;

    public ScoreBoardSprite() { }
        
    /// <summary>
    /// Width
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public float Width
    {
      get { return _Width; }
      set { _Width = value; }
    }
    /// <summary>
    /// Height
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public float Height
    {
      get { return _Height; }
      set { _Height = value; }
    }
    /// <summary>
    /// TextureWidth
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int TextureWidth
    {
      get { return _TextureWidth; }
      set { _TextureWidth = value; }
    }
    /// <summary>
    /// TextureHeight
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int TextureHeight
    {
      get { return _TextureHeight; }
      set { _TextureHeight = value; }
    }
    /// <summary>
    /// PivotType
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public SpritePivotType PivotType
    {
      get { return _PivotType; }
      set { _PivotType = value; }
    }
    /// <summary>
    /// PositioningType
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public SpritePositioningType PositioningType
    {
      get { return _PositioningType; }
      set { _PositioningType = value; }
    }
    /// <summary>
    /// nickname
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    /// <summary>
    /// FontFamily
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string FontFamily
    {
      get { return _FontFamily; }
      set { _FontFamily = value; }
    }
    /// <summary>
    /// FontSize
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public float FontSize
    {
      get { return _FontSize; }
      set { _FontSize = value; }
    }
    /// <summary>
    /// MyID
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int MyID
    {
      get { return _MyID; }
      set { _MyID = value; }
    }
    /// <summary>
    /// BlueTeamName
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string BlueTeamName
    {
      get { return _BlueTeamName; }
      set { _BlueTeamName = value; }
    }
    /// <summary>
    /// RedTeamName
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string RedTeamName
    {
      get { return _RedTeamName; }
      set { _RedTeamName = value; }
    }
    /// <summary>
    /// BlueScore
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string BlueScore
    {
      get { return _BlueScore; }
      set { _BlueScore = value; }
    }
    /// <summary>
    /// RedScore
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string RedScore
    {
      get { return _RedScore; }
      set { _RedScore = value; }
    }
    /// <summary>
    /// BlueA_LoadString
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string BlueA_LoadString
    {
      get { return _BlueA_LoadString; }
      set { _BlueA_LoadString = value; }
    }
    /// <summary>
    /// RedA_LoadString
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string RedA_LoadString
    {
      get { return _RedA_LoadString; }
      set { _RedA_LoadString = value; }
    }
    /// <summary>
    /// RedA_FoundGems
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public List<GemType> RedA_FoundGems
    {
      // The getter and setter hand out the list itself, so changes made through them change this
      // object's list. Only CopyTo produces a separate list.
      get { return _RedA_FoundGems; }
      set { _RedA_FoundGems = value; }
    }
    /// <summary>
    /// BlueA_FoundGems
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public List<GemType> BlueA_FoundGems
    {
      get { return _BlueA_FoundGems; }
      set { _BlueA_FoundGems = value; }
    }
    /// <summary>
    /// CurTime
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string CurTime
    {
      get { return _CurTime; }
      set { _CurTime = value; }
    }
    /// <summary>
    /// GameTime
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string GameTime
    {
      get { return _GameTime; }
      set { _GameTime = value; }
    }
    /// <summary>
    /// FieldType
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int FieldType
    {
      get { return _FieldType; }
      set { _FieldType = value; }
    }


    
    /// <summary>
    /// Value fields and strings are assigned directly, and because strings are immutable, sharing
    /// them cannot let one object alter the other's text. The two gem lists are rebuilt so that
    /// source and target never share a list.
    /// </summary>
    public override void CopyTo(IDssSerializable target)
    { // **** update base class members ****
      base.CopyTo(target);
      // **** initialize target ******
      ScoreBoardSprite targetTyped = (ScoreBoardSprite)target;
      targetTyped._Width = this._Width;
      targetTyped._Height = this._Height;
      targetTyped._TextureWidth = this._TextureWidth;
      targetTyped._TextureHeight = this._TextureHeight;
      targetTyped._PivotType = this._PivotType;
      targetTyped._PositioningType = this._PositioningType;
      targetTyped._nickname = this._nickname;
      targetTyped._FontFamily = this._FontFamily;
      targetTyped._FontSize = this._FontSize;
      targetTyped._MyID = this._MyID;
      targetTyped._BlueTeamName = this._BlueTeamName;
      targetTyped._RedTeamName = this._RedTeamName;
      targetTyped._BlueScore = this._BlueScore;
      targetTyped._RedScore = this._RedScore;
      targetTyped._BlueA_LoadString = this._BlueA_LoadString;
      targetTyped._RedA_LoadString = this._RedA_LoadString;
      // A null source list leaves the target's list unassigned. On the fresh target built by
      // Clone, that means the clone's list stays null.
      if (this._RedA_FoundGems != null)
      {
        // Capacity is set to the source count before AddRange. For example, 3 gems give a new list
        // of capacity 3 holding the same 3 entries in the same order.
        List<GemType> tmpTargetRedA_FoundGems = new List<GemType>(this._RedA_FoundGems.Count);
        tmpTargetRedA_FoundGems.AddRange(this._RedA_FoundGems);
        targetTyped._RedA_FoundGems = tmpTargetRedA_FoundGems;
        
      }
      if (this._BlueA_FoundGems != null)
      {
        List<GemType> tmpTargetBlueA_FoundGems = new List<GemType>(this._BlueA_FoundGems.Count);
        tmpTargetBlueA_FoundGems.AddRange(this._BlueA_FoundGems);
        targetTyped._BlueA_FoundGems = tmpTargetBlueA_FoundGems;
        
      }
      targetTyped._CurTime = this._CurTime;
      targetTyped._GameTime = this._GameTime;
      targetTyped._FieldType = this._FieldType;
    }
    public override object Clone()
    {
      // Constructing ScoreBoardSprite here keeps the clone's type. CopyTo then copies both the
      // base members and this class's fields.
      ScoreBoardSprite retVal = new ScoreBoardSprite();
      this.CopyTo(retVal);
      return retVal;
    }
    /// <summary>
    /// Layout after the base's bytes is Width, Height, TextureWidth, TextureHeight, PivotType,
    /// PositioningType, nickname, FontFamily, FontSize, MyID, four team strings, two load strings,
    /// the red then blue gem lists, CurTime, GameTime and FieldType.
    /// </summary>
    public override void Serialize(System.IO.BinaryWriter writer)
    {
      base.Serialize(writer);
      writer.Write(_Width);
      writer.Write(_Height);
      writer.Write(_TextureWidth);
      writer.Write(_TextureHeight);
      // Enums go out as their Int32 value, so Deserialize must read 4 bytes here and cast back.
      writer.Write((Int32)_PivotType);
      writer.Write((Int32)_PositioningType);
      // Null-marker pattern used for each string: a 0 byte alone for null, otherwise a 1 byte
      // followed by BinaryWriter's length-prefixed UTF-8 text. For example, "Red" takes 1 + 1 + 3
      // = 5 bytes.
      if (_nickname == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_nickname);
      }
      if (_FontFamily == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_FontFamily);
      }
      // FontSize and MyID sit between string fields, so any reordering here must be mirrored in
      // Deserialize.
      writer.Write(_FontSize);
      writer.Write(_MyID);
      if (_BlueTeamName == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_BlueTeamName);
      }
      if (_RedTeamName == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_RedTeamName);
      }
      if (_BlueScore == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_BlueScore);
      }
      if (_RedScore == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_RedScore);
      }
      if (_BlueA_LoadString == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_BlueA_LoadString);
      }
      if (_RedA_LoadString == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_RedA_LoadString);
      }
      // List form: a 0 byte for null, otherwise a 1 byte, an Int32 count and one Int32 per gem.
      // Two gems therefore take 1 + 4 + 8 = 13 bytes.
      if (_RedA_FoundGems == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_RedA_FoundGems.Count);
        for (int i = 0; i < _RedA_FoundGems.Count; i++)
        {
          writer.Write((Int32)_RedA_FoundGems[i]);
          
        }
      }
      // Unlike the name and score strings, which go blue then red, the gem lists go red then blue,
      // and Deserialize reads them in this same order.
      if (_BlueA_FoundGems == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_BlueA_FoundGems.Count);
        for (int i = 0; i < _BlueA_FoundGems.Count; i++)
        {
          writer.Write((Int32)_BlueA_FoundGems[i]);
          
        }
      }
      if (_CurTime == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_CurTime);
      }
      if (_GameTime == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_GameTime);
      }
      // FieldType closes the record with a fixed 4 bytes after the two time strings.
      writer.Write(_FieldType);
    }
    /// <summary>
    /// Reads what Serialize wrote, in the same order. If the stream is cut short, BinaryReader
    /// throws EndOfStreamException partway through, and fields already read stay overwritten.
    /// </summary>
    public override object Deserialize(System.IO.BinaryReader reader)
    {
      base.Deserialize(reader);
      _Width = reader.ReadSingle();
      _Height = reader.ReadSingle();
      _TextureWidth = reader.ReadInt32();
      _TextureHeight = reader.ReadInt32();
      _PivotType = (SpritePivotType)reader.ReadInt32();
      _PositioningType = (SpritePositioningType)reader.ReadInt32();
      // A 0 marker skips the read and leaves the field's current value in place. On a freshly
      // constructed instance that value is null.
      if (reader.ReadByte() != 0)
      {
        _nickname = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _FontFamily = reader.ReadString();
        
      }
      _FontSize = reader.ReadSingle();
      _MyID = reader.ReadInt32();
      if (reader.ReadByte() != 0)
      {
        _BlueTeamName = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _RedTeamName = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _BlueScore = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _RedScore = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _BlueA_LoadString = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _RedA_LoadString = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        // The count read becomes the list's capacity, so a negative count makes the List
        // constructor throw ArgumentOutOfRangeException.
        Int32 countRedA_FoundGems = reader.ReadInt32();
        _RedA_FoundGems = new List<GemType>(countRedA_FoundGems);
        for (int i = 0; i < countRedA_FoundGems; i++)
        {
          // A GemType.Black placeholder is appended so that index i exists, and is then replaced
          // by the value read. The list therefore ends with exactly count entries in stream order.
          _RedA_FoundGems.Add(GemType.Black);
          _RedA_FoundGems[i] = (GemType)reader.ReadInt32();
        }
      }
      if (reader.ReadByte() != 0)
      {
        // Same read as the red list. The blue count follows the last red gem.
        Int32 countBlueA_FoundGems = reader.ReadInt32();
        _BlueA_FoundGems = new List<GemType>(countBlueA_FoundGems);
        for (int i = 0; i < countBlueA_FoundGems; i++)
        {
          _BlueA_FoundGems.Add(GemType.Black);
          _BlueA_FoundGems[i] = (GemType)reader.ReadInt32();
        }
      }
      if (reader.ReadByte() != 0)
      {
        _CurTime = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _GameTime = reader.ReadString();
        
      }
      // Read last, matching Serialize. Returning this lets the caller use the same object that was
      // filled in.
      _FieldType = reader.ReadInt32();
      return this;
    }
  }

  /// <summary>
  /// Gem entity on a triangle-mesh environment entity. It adds one field, the gem kind, which is
  /// written after the base's bytes as a 4-byte Int32.
  /// </summary>
  [Microsoft.Dss.Core.Attributes.DataContract(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html")]
  [XmlRoot(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html",
    ElementName = "RE_GEM")]
  public class RE_GEM : TriangleMeshEnvironmentEntity, Microsoft.Dss.Core.IDssSerializable, ICloneable
  {
    
    /// <summary>
    /// The gem kind, copied by value in CopyTo and carried on the wire as its Int32 value.
    /// </summary>
    private GemType _gem_type;

    public RE_GEM() { }
        
    /// <summary>
    /// gem_type
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public GemType gem_type
    {
      get { return _gem_type; }
      set { _gem_type = value; }
    }


    
    public override void CopyTo(IDssSerializable target)
    { // **** update base class members ****
      base.CopyTo(target);
      // **** initialize target ******
      RE_GEM targetTyped = (RE_GEM)target;
      targetTyped._gem_type = this._gem_type;
    }
    public override object Clone()
    {
      // Constructing RE_GEM here keeps the clone's type, and CopyTo then fills in the base members
      // and the gem kind.
      RE_GEM retVal = new RE_GEM();
      this.CopyTo(retVal);
      return retVal;
    }
    public override void Serialize(System.IO.BinaryWriter writer)
    {
      base.Serialize(writer);
      // Written after all the base's bytes, so Deserialize must read the base first before reading
      // this Int32.
      writer.Write((Int32)_gem_type);
    }
    public override object Deserialize(System.IO.BinaryReader reader)
    {
      base.Deserialize(reader);
      // Any Int32 read is cast to GemType, including values with no named member.
      _gem_type = (GemType)reader.ReadInt32();
      return this;
    }
  }

  /// <summary>
  /// Robot entity holding identity strings, a port-parameter object, game and mode numbers,
  /// per-component limit, name and flag arrays, an interface GUID and four wheel IDs. CopyTo gives
  /// the target its own copy of each array. Serialize writes numbers and flags directly, puts
  /// strings and arrays behind null markers, and passes the port parameters and GUID through the
  /// serializer's XML helper.
  /// </summary>
  [Microsoft.Dss.Core.Attributes.DataContract(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html")]
  [XmlRoot(Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html",
    ElementName = "WheelBot_Real")]
  public class WheelBot_Real : VisualEntity, Microsoft.Dss.Core.IDssSerializable, ICloneable
  {
    
    private string _nickname;
    
    /// <summary>
    /// Unlike the score board's integer MyID, this one is a string and is serialized with a null
    /// marker.
    /// </summary>
    private string _MyID;
    
    /// <summary>
    /// Serialized through SerializeAsXml rather than field by field, so its bytes are whatever that
    /// helper produces for this type.
    /// </summary>
    private CS.Device.ComPara _portPara;
    
    private int _GameID;
    
    private int _AI_Mode;
    
    private bool _bLogoMotor;
    
    /// <summary>
    /// Component arrays may be null, which is one 0 byte on the wire. Nothing in this type requires
    /// them to share a length.
    /// </summary>
    private int[] _CompMax;
    
    private int[] _CompMin;
    
    private string[] _CompName;
    
    private string[] _CompPicturName;
    
    /// <summary>
    /// A Guid value, serialized through the XML helper rather than as raw bytes.
    /// </summary>
    private System.Guid _IntefaceID;
    
    /// <summary>
    /// Flags per component, copied with Buffer.BlockCopy and written one byte per element.
    /// </summary>
    private bool[] _bComponent;
    
    private int _SensorPara_Num;
    
    private int _ActuatorPara_Num;
    
    /// <summary>
    /// The four wheel IDs are plain ints and come last in the binary layout.
    /// </summary>
    private int _WheelID_1;
    
    private int _WheelID_2;
    
    private int _WheelID_3;
    
    private int _WheelID_4;

    public WheelBot_Real() { }
        
    /// <summary>
    /// nickname
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    /// <summary>
    /// MyID
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public string MyID
    {
      get { return _MyID; }
      set { _MyID = value; }
    }
    /// <summary>
    /// portPara
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public CS.Device.ComPara portPara
    {
      // The getter returns the held object itself, and CopyTo shares that same object with the
      // target.
      get { return _portPara; }
      set { _portPara = value; }
    }
    /// <summary>
    /// GameID
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int GameID
    {
      get { return _GameID; }
      set { _GameID = value; }
    }
    /// <summary>
    /// AI_Mode
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int AI_Mode
    {
      get { return _AI_Mode; }
      set { _AI_Mode = value; }
    }
    /// <summary>
    /// bLogoMotor
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public bool bLogoMotor
    {
      get { return _bLogoMotor; }
      set { _bLogoMotor = value; }
    }
    /// <summary>
    /// CompMax
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
      [Browsable(false)]
    public int[] CompMax
    {
      // Browsable(false) hides this array from property grids, but it is still a data member and
      // still copied and serialized.
      get { return _CompMax; }
      set { _CompMax = value; }
    }
    /// <summary>
    /// CompMin
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
      [Browsable(false)]
    public int[] CompMin
    {
      get { return _CompMin; }
      set { _CompMin = value; }
    }
    /// <summary>
    /// CompName
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
      [Browsable(false)]
    public string[] CompName
    {
      get { return _CompName; }
      set { _CompName = value; }
    }
    /// <summary>
    /// CompPicturName
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
      [Browsable(false)]
    public string[] CompPicturName
    {
      get { return _CompPicturName; }
      set { _CompPicturName = value; }
    }
    /// <summary>
    /// IntefaceID
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public System.Guid IntefaceID
    {
      get { return _IntefaceID; }
      set { _IntefaceID = value; }
    }
    /// <summary>
    /// bComponent
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
      [Browsable(false)]
    public bool[] bComponent
    {
      get { return _bComponent; }
      set { _bComponent = value; }
    }
    /// <summary>
    /// SensorPara_Num
    /// </summary>
      [Browsable(false)]
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int SensorPara_Num
    {
      get { return _SensorPara_Num; }
      set { _SensorPara_Num = value; }
    }
    /// <summary>
    /// ActuatorPara_Num
    /// </summary>
      [Browsable(false)]
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int ActuatorPara_Num
    {
      get { return _ActuatorPara_Num; }
      set { _ActuatorPara_Num = value; }
    }
    /// <summary>
    /// WheelID_1
    /// </summary>
      [Browsable(false)]
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int WheelID_1
    {
      get { return _WheelID_1; }
      set { _WheelID_1 = value; }
    }
    /// <summary>
    /// WheelID_2
    /// </summary>
      [Browsable(false)]
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int WheelID_2
    {
      get { return _WheelID_2; }
      set { _WheelID_2 = value; }
    }
    /// <summary>
    /// WheelID_3
    /// </summary>
      [Browsable(false)]
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int WheelID_3
    {
      get { return _WheelID_3; }
      set { _WheelID_3 = value; }
    }
    /// <summary>
    /// WheelID_4
    /// </summary>
      [Browsable(false)]
    [Microsoft.Dss.Core.Attributes.DataMember(Order=-1)]    
    public int WheelID_4
    {
      get { return _WheelID_4; }
      set { _WheelID_4 = value; }
    }


    
    /// <summary>
    /// Scalars, strings, portPara and the Guid are assigned directly. Each non-null array is copied
    /// into a new array, so source and target never share one.
    /// </summary>
    public override void CopyTo(IDssSerializable target)
    { // **** update base class members ****
      base.CopyTo(target);
      // **** initialize target ******
      WheelBot_Real targetTyped = (WheelBot_Real)target;
      targetTyped._nickname = this._nickname;
      targetTyped._MyID = this._MyID;
      // portPara is assigned as is, with none of the per-element copying the arrays get below.
      targetTyped._portPara = this._portPara;
      targetTyped._GameID = this._GameID;
      targetTyped._AI_Mode = this._AI_Mode;
      targetTyped._bLogoMotor = this._bLogoMotor;
      if (this._CompMax != null)
      {
        int[] tmpTargetCompMax = new int[this._CompMax.Length];
        // BlockCopy counts bytes, not elements. ByteLength of an int[3] is 12, so all three ints
        // are copied.
        Buffer.BlockCopy(this._CompMax, 0, tmpTargetCompMax, 0, System.Buffer.ByteLength(this._CompMax));
        targetTyped._CompMax = tmpTargetCompMax;
        
      }
      if (this._CompMin != null)
      {
        int[] tmpTargetCompMin = new int[this._CompMin.Length];
        Buffer.BlockCopy(this._CompMin, 0, tmpTargetCompMin, 0, System.Buffer.ByteLength(this._CompMin));
        targetTyped._CompMin = tmpTargetCompMin;
        
      }
      if (this._CompName != null)
      {
        string[] tmpTargetCompName = new string[this._CompName.Length];
        // Array.CopyTo copies the string references into the new array, and the strings themselves
        // cannot be changed.
        this._CompName.CopyTo(tmpTargetCompName, 0);
        targetTyped._CompName = tmpTargetCompName;
        
      }
      if (this._CompPicturName != null)
      {
        string[] tmpTargetCompPicturName = new string[this._CompPicturName.Length];
        this._CompPicturName.CopyTo(tmpTargetCompPicturName, 0);
        targetTyped._CompPicturName = tmpTargetCompPicturName;
        
      }
      targetTyped._IntefaceID = this._IntefaceID;
      if (this._bComponent != null)
      {
        bool[] tmpTargetbComponent = new bool[this._bComponent.Length];
        // For bool[], ByteLength is one byte per element, so a bool[4] copies 4 bytes.
        Buffer.BlockCopy(this._bComponent, 0, tmpTargetbComponent, 0, System.Buffer.ByteLength(this._bComponent));
        targetTyped._bComponent = tmpTargetbComponent;
        
      }
      targetTyped._SensorPara_Num = this._SensorPara_Num;
      targetTyped._ActuatorPara_Num = this._ActuatorPara_Num;
      targetTyped._WheelID_1 = this._WheelID_1;
      targetTyped._WheelID_2 = this._WheelID_2;
      targetTyped._WheelID_3 = this._WheelID_3;
      targetTyped._WheelID_4 = this._WheelID_4;
    }
    public override object Clone()
    {
      // Constructing WheelBot_Real here keeps the clone's type. CopyTo then copies the base
      // members and every field, with fresh arrays.
      WheelBot_Real retVal = new WheelBot_Real();
      this.CopyTo(retVal);
      return retVal;
    }
    /// <summary>
    /// Layout after the base's bytes is nickname, MyID, portPara as XML, GameID, AI_Mode,
    /// bLogoMotor, the four component arrays, IntefaceID as XML, bComponent and the six trailing
    /// ints.
    /// </summary>
    public override void Serialize(System.IO.BinaryWriter writer)
    {
      base.Serialize(writer);
      if (_nickname == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_nickname);
      }
      if (_MyID == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(_MyID);
      }
      // The output of this helper is paired with DeserializeXml in Deserialize, and the two must
      // stay at the same position in the stream.
      BinarySerializationHelper.SerializeAsXml(writer, _portPara);
      writer.Write(_GameID);
      writer.Write(_AI_Mode);
      writer.Write(_bLogoMotor);
      // Array form: a 1 byte, an Int32 constant 1, the Int32 length, then the elements. An int[2]
      // therefore takes 1 + 4 + 4 + 8 = 17 bytes, and a null array takes 1 byte.
      if (_CompMax == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        // This constant carries no data from the object. Deserialize reads and discards it, so
        // removing it on one side alone shifts every later field.
        writer.Write(1);
        writer.Write(_CompMax.Length);
        for (int i = 0; i < _CompMax.Length; i++)
        {
          writer.Write(_CompMax[i]);
        }
      }
      if (_CompMin == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(1);
        writer.Write(_CompMin.Length);
        for (int i = 0; i < _CompMin.Length; i++)
        {
          writer.Write(_CompMin[i]);
        }
      }
      if (_CompName == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(1);
        writer.Write(_CompName.Length);
        for (int i = 0; i < _CompName.Length; i++)
        {
          // Each element of a string array has its own null marker, so null entries survive the
          // round trip.
          if (_CompName[i] == null)
          {
            writer.Write((byte)0);
          }
          else
          {
            writer.Write((byte)1);
            writer.Write(_CompName[i]);
          }
        }
      }
      if (_CompPicturName == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(1);
        writer.Write(_CompPicturName.Length);
        for (int i = 0; i < _CompPicturName.Length; i++)
        {
          if (_CompPicturName[i] == null)
          {
            writer.Write((byte)0);
          }
          else
          {
            writer.Write((byte)1);
            writer.Write(_CompPicturName[i]);
          }
        }
      }
      // The Guid goes through the same XML helper as portPara and is read back with DeserializeXml
      // at this position.
      BinarySerializationHelper.SerializeAsXml(writer, _IntefaceID);
      if (_bComponent == null)
      {
        writer.Write((byte)0);
      }
      else
      {
        writer.Write((byte)1);
        writer.Write(1);
        writer.Write(_bComponent.Length);
        for (int i = 0; i < _bComponent.Length; i++)
        {
          // BinaryWriter writes each bool as one byte, which is why Deserialize reads them with
          // ReadBoolean.
          writer.Write(_bComponent[i]);
        }
      }
      // Six fixed 4-byte ints close the record, 24 bytes in all.
      writer.Write(_SensorPara_Num);
      writer.Write(_ActuatorPara_Num);
      writer.Write(_WheelID_1);
      writer.Write(_WheelID_2);
      writer.Write(_WheelID_3);
      writer.Write(_WheelID_4);
    }
    /// <summary>
    /// Mirrors Serialize step by step. Fields whose marker byte is 0 keep whatever value they
    /// already hold.
    /// </summary>
    public override object Deserialize(System.IO.BinaryReader reader)
    {
      base.Deserialize(reader);
      if (reader.ReadByte() != 0)
      {
        _nickname = reader.ReadString();
        
      }
      if (reader.ReadByte() != 0)
      {
        _MyID = reader.ReadString();
        
      }
      // The helper's result is cast back to ComPara. The reader must sit exactly after MyID for
      // this to line up.
      _portPara = (CS.Device.ComPara)BinarySerializationHelper.DeserializeXml(reader, typeof(CS.Device.ComPara));
      _GameID = reader.ReadInt32();
      _AI_Mode = reader.ReadInt32();
      _bLogoMotor = reader.ReadBoolean();
      if (reader.ReadByte() != 0)
      {
        // Discards the constant written before each array length.
        reader.ReadInt32();
        Int32 length_CompMax = reader.ReadInt32();
        // The array is sized from the length read, so a negative length makes the array creation
        // throw OverflowException.
        _CompMax = new int[length_CompMax];
        for (int i = 0; i < length_CompMax; i++)
        {
          _CompMax[i] = reader.ReadInt32();
        }
      }
      if (reader.ReadByte() != 0)
      {
        reader.ReadInt32();
        Int32 length_CompMin = reader.ReadInt32();
        _CompMin = new int[length_CompMin];
        for (int i = 0; i < length_CompMin; i++)
        {
          _CompMin[i] = reader.ReadInt32();
        }
      }
      if (reader.ReadByte() != 0)
      {
        reader.ReadInt32();
        Int32 length_CompName = reader.ReadInt32();
        _CompName = new string[length_CompName];
        for (int i = 0; i < length_CompName; i++)
        {
          // A 0 marker leaves the slot null, since a new string array starts with all nulls.
          if (reader.ReadByte() != 0)
          {
            _CompName[i] = reader.ReadString();
            
          }
        }
      }
      if (reader.ReadByte() != 0)
      {
        reader.ReadInt32();
        Int32 length_CompPicturName = reader.ReadInt32();
        _CompPicturName = new string[length_CompPicturName];
        for (int i = 0; i < length_CompPicturName; i++)
        {
          if (reader.ReadByte() != 0)
          {
            _CompPicturName[i] = reader.ReadString();
            
          }
        }
      }
      // The object returned by the helper is unboxed to Guid.
      _IntefaceID = (System.Guid)BinarySerializationHelper.DeserializeXml(reader, typeof(System.Guid));
      if (reader.ReadByte() != 0)
      {
        reader.ReadInt32();
        Int32 length_bComponent = reader.ReadInt32();
        _bComponent = new bool[length_bComponent];
        for (int i = 0; i < length_bComponent; i++)
        {
          // Each flag is read as a single byte, matching the one-byte bools Serialize wrote.
          _bComponent[i] = reader.ReadBoolean();
        }
      }
      // The two counts and the four wheel IDs are read last, in the same order Serialize wrote
      // them.
      _SensorPara_Num = reader.ReadInt32();
      _ActuatorPara_Num = reader.ReadInt32();
      _WheelID_1 = reader.ReadInt32();
      _WheelID_2 = reader.ReadInt32();
      _WheelID_3 = reader.ReadInt32();
      _WheelID_4 = reader.ReadInt32();
      return this;
    }
  }


}
