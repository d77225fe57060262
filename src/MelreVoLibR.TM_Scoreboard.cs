/*
 * Holds a scoreboard-style simulation entity, built on the engine's triangle-mesh environment
 * entity, as plain state: sizes, a font, an id, team names and scores, four load strings, four
 * lists of GemType values, two time strings and a field type. Every value is reached through a
 * property that reads or writes its backing field directly. CopyTo and Clone copy that state into
 * another instance, and Serialize and Deserialize write and read it in one fixed binary order that
 * must stay identical on both sides. The rest of the file declares the Get and Subscribe message
 * types and a port set whose helper methods build each request, post it to the port set itself and
 * hand back the port the reply will arrive on.
 */
using System;
using System.Collections.Generic;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
using Microsoft.Dss.ServiceModel.Dssp;
using simengine = Microsoft.Robotics.Simulation.Engine.Proxy;

namespace MelreVo.Lib
{
   namespace Proxy
   {
      /// <summary>
      /// Entity whose extra state is carried in the fields below. The base entity's own data is
      /// handled first in CopyTo, Serialize and Deserialize, so the extra fields always follow it
      /// in the same order as they are declared here.
      /// </summary>
      [XmlRoot( Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html", ElementName = "TM_Scoreboard" )]
      [DataContract( Namespace = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html" )]
      public class TM_Scoreboard : simengine.TriangleMeshEnvironmentEntity
      {
         /// <summary>
         /// Two floats stored as given; nothing here checks their sign or range.
         /// </summary>
         float _Width;
         float _Height;
         /// <summary>
         /// Two integers written and read as 32-bit values; they are stored without any check.
         /// </summary>
         int _TextureWidth;
         int _TextureHeight;
         /// <summary>
         /// Strings such as this one may be null, and the binary format keeps null apart from any
         /// actual text by writing a presence byte.
         /// </summary>
         string _nickname;
         string _FontFamily;
         float _FontSize;
         /// <summary>
         /// Integer stored and written as given; this class attaches no meaning to it.
         /// </summary>
         int _MyID;
         string _BlueTeamName;
         string _RedTeamName;
         /// <summary>
         /// Scores are kept as strings rather than numbers, so any text can be stored and no
         /// arithmetic is done here.
         /// </summary>
         string _BlueScore;
         string _RedScore;
         /// <summary>
         /// The four load strings are split by team and by the letters A and B in their names; each
         /// one is serialized separately in the order Blue A, Red A, Blue B, Red B.
         /// </summary>
         string _BlueA_LoadString;
         string _RedA_LoadString;
         string _BlueB_LoadString;
         string _RedB_LoadString;
         /// <summary>
         /// Gem lists are null until they are set or read back by Deserialize; each element is
         /// written as a 32-bit integer.
         /// </summary>
         List<GemType> _RedA_FoundGems;
         List<GemType> _BlueA_FoundGems;
         List<GemType> _RedB_FoundGems;
         List<GemType> _BlueB_FoundGems;
         /// <summary>
         /// Time values are held as text and pass through unchanged.
         /// </summary>
         string _CurTime;
         string _GameTime;
         /// <summary>
         /// Integer written last in the binary layout, after both time strings.
         /// </summary>
         int _FieldType;

         /// <summary>
         /// Sets none of the extra fields, so every string and list starts as null and every number
         /// starts at zero.
         /// </summary>
         public TM_Scoreboard()
            :
            base()
         {
         }

         /// <summary>
         /// Every property from here down to FieldType follows the same pattern: the getter returns
         /// the backing field and the setter stores the value with no check and no notification.
         /// </summary>
         [DataMemberAttribute( Order = -1 )]
         public float Width
         {
            get
            {
               return _Width;
            }

            set
            {
               _Width = value;
            }
         }

         [DataMemberAttribute( Order = -1 )]
         public float Height
         {
            get
            {
               return _Height;
            }

            set
            {
               _Height = value;
            }
         }

         /// <summary>
         /// Texture dimensions are kept apart from the float Width and Height above; nothing here
         /// links the two pairs.
         /// </summary>
         [DataMemberAttribute( Order = -1 )]
         public int TextureWidth
         {
            get
            {
               return _TextureWidth;
            }

            set
            {
               _TextureWidth = value;
            }
         }

         [DataMemberAttribute( Order = -1 )]
         public int TextureHeight
         {
            get
            {
               return _TextureHeight;
            }

            set
            {
               _TextureHeight = value;
            }
         }

         /// <summary>
         /// Null is allowed; Serialize then writes only a 0 presence byte for it.
         /// </summary>
         [DataMemberAttribute( Order = -1 )]
         public string nickname
         {
            get
            {
               return _nickname;
            }

            set
            {
               _nickname = value;
            }
         }
         
         [DataMemberAttribute( Order = -1 )]
         public string FontFamily
         {
            get
            {
               return _FontFamily;
            }

            set
            {
               _FontFamily = value;
            }
         }

         [DataMemberAttribute( Order = -1 )]
         public float FontSize
         {
            get
            {
               return _FontSize;
            }

            set
            {
               _FontSize = value;
            }
         }

         /// <summary>
         /// Plain integer; no uniqueness is enforced here.
         /// </summary>
         [DataMemberAttribute(Order = -1)]
         public int MyID
         {
            get
            {
               return _MyID;
            }

            set
            {
               _MyID = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public string BlueTeamName
         {
            get
            {
               return _BlueTeamName;
            }

            set
            {
               _BlueTeamName = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public string RedTeamName
         {
            get
            {
               return _RedTeamName;
            }

            set
            {
               _RedTeamName = value;
            }
         }

         /// <summary>
         /// Scores are text; setting a numeric-looking string does not validate it.
         /// </summary>
         [DataMemberAttribute(Order = -1)]
         public string BlueScore
         {
            get
            {
               return _BlueScore;
            }

            set
            {
               _BlueScore = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public string RedScore
         {
            get
            {
               return _RedScore;
            }

            set
            {
               _RedScore = value;
            }
         }

         /// <summary>
         /// Load strings for each team and slot are independent; setting one does not affect the
         /// others.
         /// </summary>
         [DataMemberAttribute(Order = -1)]
         public string BlueA_LoadString
         {
            get
            {
               return _BlueA_LoadString;
            }

            set
            {
               _BlueA_LoadString = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public string RedA_LoadString
         {
            get
            {
               return _RedA_LoadString;
            }

            set
            {
               _RedA_LoadString = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public string BlueB_LoadString
         {
            get
            {
               return _BlueB_LoadString;
            }

            set
            {
               _BlueB_LoadString = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public string RedB_LoadString
         {
            get
            {
               return _RedB_LoadString;
            }

            set
            {
               _RedB_LoadString = value;
            }
         }

         /// <summary>
         /// The setter stores the caller's list reference itself, so later changes the caller makes
         /// to that list show up in this entity. CopyTo is where a separate list is made.
         /// </summary>
         [DataMemberAttribute(Order = -1)]
         public List<GemType> RedA_FoundGems
         {
            get
            {
               return _RedA_FoundGems;
            }

            set
            {
               _RedA_FoundGems = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public List<GemType> BlueA_FoundGems
         {
            get
            {
               return _BlueA_FoundGems;
            }

            set
            {
               _BlueA_FoundGems = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public List<GemType> RedB_FoundGems
         {
            get
            {
               return _RedB_FoundGems;
            }

            set
            {
               _RedB_FoundGems = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public List<GemType> BlueB_FoundGems
         {
            get
            {
               return _BlueB_FoundGems;
            }

            set
            {
               _BlueB_FoundGems = value;
            }
         }

         /// <summary>
         /// Stored as text; no parsing or format check happens here.
         /// </summary>
         [DataMemberAttribute(Order = -1)]
         public string CurTime
         {
            get
            {
               return _CurTime;
            }

            set
            {
               _CurTime = value;
            }
         }

         [DataMemberAttribute(Order = -1)]
         public string GameTime
         {
            get
            {
               return _GameTime;
            }

            set
            {
               _GameTime = value;
            }
         }

         /// <summary>
         /// Integer stored as given; no set of allowed values is checked.
         /// </summary>
         [DataMemberAttribute(Order = -1)]
         public int FieldType
         {
            get
            {
               return _FieldType;
            }

            set
            {
               _FieldType = value;
            }
         }

         /// <summary>
         /// Copies this entity into target. Scalars and strings are assigned directly, which is
         /// enough because strings cannot be changed after creation. Each non-null gem list is
         /// copied into a new list, so the two entities never share a list instance.
         /// </summary>
         public override void CopyTo( Microsoft.Dss.Core.IDssSerializable target )
         {
            // The base entity's state is copied first so that the extra fields are applied on top
            // of a fully copied base.
            base.CopyTo(target);
            // The cast throws InvalidCastException if target is not a TM_Scoreboard.
            TM_Scoreboard targetTyped = (TM_Scoreboard)target;

            targetTyped._Width = _Width;
            targetTyped._Height = _Height;
            targetTyped._TextureWidth = _TextureWidth;
            targetTyped._TextureHeight = _TextureHeight;
            targetTyped._nickname = _nickname;
            targetTyped._FontFamily = _FontFamily;
            targetTyped._FontSize = _FontSize;
            targetTyped._MyID = _MyID;
            targetTyped._BlueTeamName = _BlueTeamName;
            targetTyped._RedTeamName = _RedTeamName;
            targetTyped._BlueScore = _BlueScore;
            targetTyped._RedScore = _RedScore;
            targetTyped._BlueA_LoadString = _BlueA_LoadString;
            targetTyped._RedA_LoadString = _RedA_LoadString;
            targetTyped._BlueB_LoadString = _BlueB_LoadString;
            targetTyped._RedB_LoadString = _RedB_LoadString;

            // When the source list is null, this block is skipped and the target's existing list
            // field is left as it was rather than set to null.
            if (_RedA_FoundGems != null)
            {
               // The new list is sized to the source count and filled with AddRange. For example,
               // a source of three gems gives a new three-element list with the same values in the
               // same order.
               List<GemType> tmpTargetRedA_FoundGems = new List<GemType>(_RedA_FoundGems.Count);
               tmpTargetRedA_FoundGems.AddRange( _RedA_FoundGems );
               targetTyped._RedA_FoundGems = tmpTargetRedA_FoundGems;
            }

            if (_BlueA_FoundGems != null)
            {
               List<GemType> tmpTargetBlueA_FoundGems = new List<GemType>(_BlueA_FoundGems.Count);
               tmpTargetBlueA_FoundGems.AddRange(_BlueA_FoundGems);
               targetTyped._BlueA_FoundGems = tmpTargetBlueA_FoundGems;
            }

            if (_RedB_FoundGems != null)
            {
               List<GemType> tmpTargetRedB_FoundGems = new List<GemType>(_RedB_FoundGems.Count);
               tmpTargetRedB_FoundGems.AddRange( _RedB_FoundGems );
               targetTyped._RedB_FoundGems = tmpTargetRedB_FoundGems;
            }

            if (_BlueB_FoundGems != null)
            {
               List<GemType> tmpTargetBlueB_FoundGems = new List<GemType>(_BlueB_FoundGems.Count);
               tmpTargetBlueB_FoundGems.AddRange(_BlueB_FoundGems);
               targetTyped._BlueB_FoundGems = tmpTargetBlueB_FoundGems;
            }

            // The time strings and the field type come after the lists, but assignment order has
            // no effect here because each assignment is independent.
            targetTyped._CurTime = _CurTime;
            targetTyped._GameTime = _GameTime;
            targetTyped._FieldType = _FieldType;
         }

         /// <summary>
         /// Builds a fresh entity and fills it through CopyTo, so the clone's gem lists are new
         /// instances, while its null lists stay null because a new entity starts with null lists.
         /// </summary>
         public override object Clone()
         {
            TM_Scoreboard target = new TM_Scoreboard();
            CopyTo(target);
            return target;
         }

         /// <summary>
         /// Writes the base entity first, then each extra field in a fixed order that Deserialize
         /// reads back step for step. Adding, removing or reordering any write here without the
         /// matching change there shifts every value read after it.
         /// </summary>
         public override void Serialize(System.IO.BinaryWriter writer)
         {
            // The base data has to come first because Deserialize calls base.Deserialize before it
            // reads anything else.
            base.Serialize(writer);
            // Floats take 4 bytes and ints take 4 bytes each, so these four writes always take 16
            // bytes.
            writer.Write(_Width);
            writer.Write(_Height);
            writer.Write(_TextureWidth);
            writer.Write(_TextureHeight);
            // A nullable string is written as a presence byte, 0 for null or 1 otherwise, followed
            // by the length-prefixed string only when it is present. For example, "ab" takes 4
            // bytes (presence 1, a one-byte length 2, then two UTF-8 bytes), while null takes 1
            // byte.
            if( _nickname == null )
            {
               writer.Write( (byte)0 );
            }
            else
            {
               writer.Write( (byte)1 );
               writer.Write( _nickname );
            }
            if( _FontFamily == null )
            {
               writer.Write( (byte)0 );            
            }
            else
            {
               writer.Write( (byte)1 );            
               writer.Write( _FontFamily );
            }
            // FontSize and MyID sit between FontFamily and the team names, and the reader expects
            // them in exactly this position.
            writer.Write(_FontSize);
            writer.Write(_MyID);
            // From here on, each team name, score and load string uses the same 0/1 presence-byte
            // encoding as nickname.
            if (_BlueTeamName == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_BlueTeamName);
            }
            if (_RedTeamName == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_RedTeamName);
            }
            if (_BlueScore == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_BlueScore);
            }
            if (_RedScore == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_RedScore);
            }
            if (_BlueA_LoadString == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_BlueA_LoadString);
            }
            if (_RedA_LoadString == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_RedA_LoadString);
            }
            if (_BlueB_LoadString == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_BlueB_LoadString);
            }
            if (_RedB_LoadString == null)
               writer.Write((byte)0);
            else
            {
               writer.Write((byte)1);
               writer.Write(_RedB_LoadString);
            }
            // A list is written as a presence byte. When it is present, a 32-bit count follows,
            // then each element as a 32-bit integer. For example, a list of two gems takes 1 + 4 +
            // 8 = 13 bytes, and a null list takes 1 byte.
            if ( _RedA_FoundGems == null )
            {
                writer.Write( (byte)0 );
            }
            else
            {
                writer.Write( (byte)1 );
                // The count is written before the elements so that the reader knows how many
                // integers to consume.
                writer.Write( _RedA_FoundGems.Count );
                for (int i = 0; i < _RedA_FoundGems.Count; i++)
                {
                   // Each GemType is written as its integer value, and Deserialize casts it back
                   // with (GemType).
                   writer.Write((int)_RedA_FoundGems[i]);
                }
            }
         // The blue A, red B and blue B lists follow in that order, with the same layout as the
         // red A list.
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
               writer.Write((int)_BlueA_FoundGems[i]);
            }
         }
         if (_RedB_FoundGems == null)
         {
            writer.Write((byte)0);
         }
         else
         {
            writer.Write((byte)1);
            writer.Write(_RedB_FoundGems.Count);
            for (int i = 0; i < _RedB_FoundGems.Count; i++)
            {
               writer.Write((int)_RedB_FoundGems[i]);
            }
         }
         if (_BlueB_FoundGems == null)
         {
            writer.Write((byte)0);
         }
         else
         {
            writer.Write((byte)1);
            writer.Write(_BlueB_FoundGems.Count);
            for (int i = 0; i < _BlueB_FoundGems.Count; i++)
            {
               writer.Write((int)_BlueB_FoundGems[i]);
            }
         }
         // The time strings use the presence-byte encoding and come after all four lists.
         if (_CurTime == null)
            writer.Write((byte)0);
         else
         {
            writer.Write((byte)1);
            writer.Write(_CurTime);
         }
         if (_GameTime == null)
            writer.Write((byte)0);
         else
         {
            writer.Write((byte)1);
            writer.Write(_GameTime);
         }
         // FieldType is the last value written, so it is the last value Deserialize reads.
         writer.Write(_FieldType);
      }

         /// <summary>
         /// Reads the layout written by Serialize in the same order and returns this instance,
         /// which it fills in place.
         /// </summary>
         public override object Deserialize( System.IO.BinaryReader reader )
         {
            // The base entity's data must be consumed first so that the stream is positioned at
            // the first extra field.
            base.Deserialize( reader );
            // These reads mirror the four fixed-size writes and always consume 16 bytes.
            _Width = reader.ReadSingle();
            _Height = reader.ReadSingle();
            _TextureWidth = reader.ReadInt32();
            _TextureHeight = reader.ReadInt32();
            // A presence byte of 0 skips the string, leaving the field at its current value. On a
            // newly constructed entity that value is null, which gives back the null that was
            // written.
            if( reader.ReadByte() != 0 )
            {
               _nickname = reader.ReadString();
            }
            if( reader.ReadByte() != 0 )
            {
               _FontFamily = reader.ReadString();
            }
            // FontSize and MyID are read between FontFamily and the team names, mirroring
            // Serialize.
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
               _BlueB_LoadString = reader.ReadString();
            }
            if (reader.ReadByte() != 0)
            {
               _RedB_LoadString = reader.ReadString();
            }
            // A nonzero presence byte means a count and that many integers follow. When the byte
            // is 0, nothing more is read for this list and the field keeps its current value.
            if( reader.ReadByte() != 0 )
            {
                // The count is read as a 32-bit integer. A negative count makes the List
                // constructor throw ArgumentOutOfRangeException, and a count larger than what
                // remains in the stream makes ReadInt32 throw EndOfStreamException.
                int countRedA_FoundGems = reader.ReadInt32();
                _RedA_FoundGems = new List<GemType>(countRedA_FoundGems);
                for (int i = 0; i < countRedA_FoundGems; i++)
                {
                   // Each pass adds a GemType.Black placeholder and then overwrites that same
                   // index with the value read, so the list ends up holding the read values in
                   // stream order. For example, with a count of 2 and values 3 and 5, the result
                   // is [(GemType)3, (GemType)5].
                   _RedA_FoundGems.Add( GemType.Black );
                    _RedA_FoundGems[ i ] = (GemType)reader.ReadInt32();
                }
            }
         // The blue A, red B and blue B lists are read in the order Serialize wrote them, each
         // with the same count-and-elements layout.
         if (reader.ReadByte() != 0)
         {
            int countBlueA_FoundGems = reader.ReadInt32();
            _BlueA_FoundGems = new List<GemType>(countBlueA_FoundGems);
            for (int i = 0; i < countBlueA_FoundGems; i++)
            {
               _BlueA_FoundGems.Add(GemType.Black);
               _BlueA_FoundGems[i] = (GemType)reader.ReadInt32();
            }
         }
         if (reader.ReadByte() != 0)
         {
            int countRedB_FoundGems = reader.ReadInt32();
            _RedB_FoundGems = new List<GemType>(countRedB_FoundGems);
            for (int i = 0; i < countRedB_FoundGems; i++)
            {
               _RedB_FoundGems.Add(GemType.Black);
               _RedB_FoundGems[i] = (GemType)reader.ReadInt32();
            }
         }
         if (reader.ReadByte() != 0)
         {
            int countBlueB_FoundGems = reader.ReadInt32();
            _BlueB_FoundGems = new List<GemType>(countBlueB_FoundGems);
            for (int i = 0; i < countBlueB_FoundGems; i++)
            {
               _BlueB_FoundGems.Add(GemType.Black);
               _BlueB_FoundGems[i] = (GemType)reader.ReadInt32();
            }
         }
         // The time strings are read after the four lists, matching the write order.
         if (reader.ReadByte() != 0)
         {
            _CurTime = reader.ReadString();
         }
         if (reader.ReadByte() != 0)
         {
            _GameTime = reader.ReadString();
         }
         // FieldType is read unconditionally as the final 32-bit integer.
         _FieldType = reader.ReadInt32();
         // Returns the same instance that was filled, not a new object.
         return this;
      }
   }

      /// <summary>
      /// Message type for a Get request. Its response port carries either the service state of type
      /// MelreVoLibState or a SOAP fault.
      /// </summary>
      [XmlTypeAttribute(IncludeInSchema=false)]
      public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<GetRequestType, Microsoft.Ccr.Core.PortSet<MelreVoLibState, W3C.Soap.Fault>> 
      {
            public Get()
                : 
                base()
            {
            }
            
            /// <summary>
            /// Creates the message around a caller-supplied body, with the response port left to
            /// the base class.
            /// </summary>
            public Get(GetRequestType body)
                : 
                base(body)
            {
            }
            
            /// <summary>
            /// Lets the caller supply its own response port so that the reply goes where the caller
            /// is already listening.
            /// </summary>
            public Get(GetRequestType body, Microsoft.Ccr.Core.PortSet<MelreVoLibState, W3C.Soap.Fault> responsePort)
                : 
                base(body, responsePort)
            {
            }
      }
      
      /// <summary>
      /// Message type for a Subscribe request. Its response port carries either a subscribe
      /// response or a SOAP fault, and its constructors mirror those of Get.
      /// </summary>
      [XmlTypeAttribute(IncludeInSchema=false)]
      public class Subscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<SubscribeRequestType, Microsoft.Ccr.Core.PortSet<SubscribeResponseType, W3C.Soap.Fault>> 
      {
            public Subscribe()
                : 
                base()
            {
            }
            
            public Subscribe(SubscribeRequestType body)
                : 
                base(body)
            {
            }
            
            public Subscribe(SubscribeRequestType body, Microsoft.Ccr.Core.PortSet<SubscribeResponseType, W3C.Soap.Fault> responsePort)
                : 
                base(body, responsePort)
            {
            }
      }
      
      /// <summary>
      /// Port set that accepts the Lookup, Drop, Get and Subscribe messages. Each helper below
      /// builds a request body, wraps it in the matching message, posts it to this port set and
      /// returns that message's response port for the caller to wait on.
      /// </summary>
      [XmlTypeAttribute(IncludeInSchema=false)]
      public class MelreVoLibOperations : Microsoft.Ccr.Core.PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Subscribe>
      {
            
            public MelreVoLibOperations()
                : 
                base()
            {
            }
            
            /// <summary>
            /// Uses a new, empty LookupRequestType as the body.
            /// </summary>
            public virtual Microsoft.Ccr.Core.PortSet<LookupResponse, W3C.Soap.Fault> DsspDefaultLookup()
            {
               LookupRequestType body = new LookupRequestType();
               DsspDefaultLookup op = new DsspDefaultLookup(body);
               // The message is posted to this port set before the response port is returned, so
               // the caller receives the port after the request is already queued.
               this.Post(op);
               return op.ResponsePort;
            }
            
            /// <summary>
            /// Same as the helper above, but it also hands back the posted message through the out
            /// parameter and returns its response port as a Choice.
            /// </summary>
            public virtual Microsoft.Ccr.Core.Choice DsspDefaultLookup(out DsspDefaultLookup operation)
            {
               LookupRequestType body = new LookupRequestType();
               operation = new DsspDefaultLookup(body);
               this.Post(operation);
               return operation.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.PortSet<LookupResponse, W3C.Soap.Fault> DsspDefaultLookup(LookupRequestType body)
            {
               // A null body is replaced with a new, empty request, so passing null acts the same
               // as calling the overload with no parameters.
               if (body == null)
               {
                  body = new LookupRequestType();
               }
               DsspDefaultLookup op = new DsspDefaultLookup(body);
               this.Post(op);
               return op.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.Choice DsspDefaultLookup(LookupRequestType body, out DsspDefaultLookup operation)
            {
               if (body == null)
               {
                  body = new LookupRequestType();
               }
               operation = new DsspDefaultLookup(body);
               this.Post(operation);
               return operation.ResponsePort;
            }
            
            /// <summary>
            /// The Drop helpers follow the Lookup pattern: a new DropRequestType is built or a null
            /// body is replaced, and the response port carries DefaultDropResponseType or a fault.
            /// </summary>
            public virtual Microsoft.Ccr.Core.PortSet<DefaultDropResponseType, W3C.Soap.Fault> DsspDefaultDrop()
            {
               DropRequestType body = new DropRequestType();
               DsspDefaultDrop op = new DsspDefaultDrop(body);
               this.Post(op);
               return op.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.Choice DsspDefaultDrop(out DsspDefaultDrop operation)
            {
               DropRequestType body = new DropRequestType();
               operation = new DsspDefaultDrop(body);
               this.Post(operation);
               return operation.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.PortSet<DefaultDropResponseType, W3C.Soap.Fault> DsspDefaultDrop(DropRequestType body)
            {
               if (body == null)
               {
                  body = new DropRequestType();
               }
               DsspDefaultDrop op = new DsspDefaultDrop(body);
               this.Post(op);
               return op.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.Choice DsspDefaultDrop(DropRequestType body, out DsspDefaultDrop operation)
            {
               if (body == null)
               {
                  body = new DropRequestType();
               }
               operation = new DsspDefaultDrop(body);
               this.Post(operation);
               return operation.ResponsePort;
            }
            
            
            /// <summary>
            /// Requests the service state. The reply arrives on the returned port as
            /// MelreVoLibState or a fault.
            /// </summary>
            public virtual Microsoft.Ccr.Core.PortSet<MelreVoLibState, W3C.Soap.Fault> Get()
            {
               GetRequestType body = new GetRequestType();
               Get op = new Get(body);
               this.Post(op);
               return op.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.Choice Get(out Get operation)
            {
               GetRequestType body = new GetRequestType();
               operation = new Get(body);
               this.Post(operation);
               return operation.ResponsePort;
            }
            
            /// <summary>
            /// As with Lookup and Drop, a null body is replaced with a new GetRequestType before
            /// the message is built.
            /// </summary>
            public virtual Microsoft.Ccr.Core.PortSet<MelreVoLibState, W3C.Soap.Fault> Get(GetRequestType body)
            {
               if (body == null)
               {
                  body = new GetRequestType();
               }
               Get op = new Get(body);
               this.Post(op);
               return op.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.Choice Get(GetRequestType body, out Get operation)
            {
               if (body == null)
               {
                  body = new GetRequestType();
               }
               operation = new Get(body);
               this.Post(operation);
               return operation.ResponsePort;
            }
            
            /// <summary>
            /// Builds a subscribe request that delivers notifications to notificationPort. When
            /// types are given, each one becomes an entry in the request's type filter.
            /// </summary>
            public virtual Microsoft.Ccr.Core.PortSet<SubscribeResponseType, W3C.Soap.Fault> Subscribe(Microsoft.Ccr.Core.IPort notificationPort, params System.Type[] types)
            {
               SubscribeRequestType body = new SubscribeRequestType();
               Subscribe op = new Subscribe(body);
               // The notification port is attached to the message, not to the body.
               op.NotificationPort = notificationPort;
               // When types is null, TypeFilter is never assigned here and the body keeps whatever
               // it starts with. When an empty array is passed, the filter is set to an empty
               // string array.
               if (types != null)
               {
                  body.TypeFilter = new string[types.Length];
                  for (int i = 0; i < types.Length; i++)
                  {
                     // Each type is turned into its filter string by the DSS service base helper,
                     // keeping the same position as in types. For example, two types give a
                     // two-entry filter.
                     body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                  }
               }
               this.Post(op);
               return op.ResponsePort;
            }
            
            /// <summary>
            /// Same steps as the overload above, but it also returns the posted message through the
            /// out parameter and returns its response port as a Choice.
            /// </summary>
            public virtual Microsoft.Ccr.Core.Choice Subscribe(Microsoft.Ccr.Core.IPort notificationPort, out Subscribe operation, params System.Type[] types)
            {
               SubscribeRequestType body = new SubscribeRequestType();
               operation = new Subscribe(body);
               operation.NotificationPort = notificationPort;
               if (types != null)
               {
                  body.TypeFilter = new string[types.Length];
                  for (int i = 0; i < types.Length; i++)
                  {
                     body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                  }
               }
               this.Post(operation);
               return operation.ResponsePort;
            }
            
            /// <summary>
            /// Accepts a caller-built body and substitutes a new, empty one for null. When types
            /// are given, the body's TypeFilter is overwritten with filter strings built from them,
            /// replacing any filter the caller had set. The remaining Subscribe overload does the
            /// same and also hands back the message through an out parameter.
            /// </summary>
            public virtual Microsoft.Ccr.Core.PortSet<SubscribeResponseType, W3C.Soap.Fault> Subscribe(SubscribeRequestType body, Microsoft.Ccr.Core.IPort notificationPort, params System.Type[] types)
            {
               if (body == null)
               {
                  body = new SubscribeRequestType();
               }
               Subscribe op = new Subscribe(body);
               op.NotificationPort = notificationPort;
               if (types != null)
               {
                  body.TypeFilter = new string[types.Length];
                  for (int i = 0; i < types.Length; i++)
                  {
                     body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                  }
               }
               this.Post(op);
               return op.ResponsePort;
            }
            
            public virtual Microsoft.Ccr.Core.Choice Subscribe(SubscribeRequestType body, Microsoft.Ccr.Core.IPort notificationPort, out Subscribe operation, params System.Type[] types)
            {
               if (body == null)
               {
                  body = new SubscribeRequestType();
               }
               operation = new Subscribe(body);
               operation.NotificationPort = notificationPort;
               if (types != null)
               {
                  body.TypeFilter = new string[types.Length];
                  for (int i = 0; i < types.Length; i++)
                  {
                     body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                  }
               }
               this.Post(operation);
               return operation.ResponsePort;
            }
      }
   }
}
