/*
 * Holds one record of text strings that System.Xml.Serialization fills from XML. The name comes
 * from an attribute on the record's element, and every other field comes from a child element
 * carrying the tag given in its attribute. An XmlSerializer built for this type does all the
 * reading and writing. No logic runs here, so callers simply read the fields after deserializing.
 */
using System.Xml.Serialization;

/// <summary>
/// XmlSerializer needs a public type with a public parameterless constructor, and the implicit
/// default constructor meets this. Adding a constructor with parameters without also keeping one
/// with none would stop deserialization.
/// </summary>
public class Item
{
    /// <summary>
    /// Read from an attribute in the opening tag, e.g. name="x", rather than from a child element.
    /// The tag name of the record element itself is set by the containing type or the serializer
    /// root, not by this class.
    /// </summary>
    [XmlAttribute("name")]
    public string name;
    /// <summary>
    /// Each XmlElement binds to the child whose tag matches exactly, case included. A child that is
    /// absent leaves its field null, and a child with no matching field is skipped.
    /// </summary>
    [XmlElement("singleplayer")]
    public string singleplayer;
    [XmlElement("multiplayer")]
    public string multiplayer;
    [XmlElement("quality")]
    public string quality;
    [XmlElement("language")]
    public string language;
    [XmlElement("sound")]
    public string sound;
    [XmlElement("music")]
    public string music;
    [XmlElement("vibration")]
    public string vibration;
    [XmlElement("buy")]
    public string buy;
    [XmlElement("low")]
    public string low;
    [XmlElement("normal")]
    public string normal;
    [XmlElement("high")]
    public string high;
    [XmlElement("button")]
    public string button;
    [XmlElement("quit")]
    public string quit;
    [XmlElement("youwin")]
    public string youwin;
    [XmlElement("youlose")]
    public string youlose;
    [XmlElement("settings")]
    public string settings;
    [XmlElement("control")]
    public string control;
    [XmlElement("shop")]
    public string shop;
    [XmlElement("ok")]
    public string ok;
    [XmlElement("kisavideo")]
    public string kisavideo;
    [XmlElement("hizlioyun")]
    public string hizlioyun;
    [XmlElement("arkadasoyun")]
    public string arkadasoyun;
    [XmlElement("gelendavet")]
    public string gelendavet;
    [XmlElement("garage")]
    public string garage;
    [XmlElement("graphic")]
    public string graphic;
    [XmlElement("verylow")]
    public string verylow;
    [XmlElement("veryhigh")]
    public string veryhigh;
    [XmlElement("joystick")]
    public string joystick;
    /// <summary>
    /// "acceleration" here and "acceloration" below bind to different tags, so XML that supplies
    /// only one of them leaves the other field null.
    /// </summary>
    [XmlElement("acceleration")]
    public string acceleration;
    [XmlElement("others")]
    public string others;
    [XmlElement("timeattack")]
    public string timeattack;
    [XmlElement("rival")]
    public string rival;
    [XmlElement("freeride")]
    public string freeride;
    [XmlElement("exit")]
    public string exit;
    [XmlElement("dress")]
    public string dress;
    [XmlElement("helmet")]
    public string helmet;
    [XmlElement("motorcycle")]
    public string motorcycle;
    [XmlElement("maxspeed")]
    public string maxspeed;
    [XmlElement("acceloration")]
    public string acceloration;
    [XmlElement("brake")]
    public string brake;
    /// <summary>
    /// "control" and "controll" are likewise separate tags and fields, each filled only by its own
    /// element.
    /// </summary>
    [XmlElement("controll")]
    public string controll;
    [XmlElement("select")]
    public string select;
    [XmlElement("autographic")]
    public string autographic;
    [XmlElement("reviveinfo")]
    public string reviveinfo;
    [XmlElement("videoinfo")]
    public string videoinfo;
    [XmlElement("revive")]
    public string revive;
    [XmlElement("mainmenu")]
    public string mainmenu;
    [XmlElement("youcrashed")]
    public string youcrashed;
    [XmlElement("watchvideo")]
    public string watchvideo;
    [XmlElement("quickmatch")]
    public string quickmatch;
    [XmlElement("tournemant")]
    public string tournemant;
    [XmlElement("withfriend")]
    public string withfriend;
    [XmlElement("rateus")]
    public string rateus;
    [XmlElement("rateinfo")]
    public string rateinfo;
    [XmlElement("yesrate")]
    public string yesrate;
    [XmlElement("benchmark")]
    public string benchmark;
    /// <summary>
    /// tut1 to tut16 are separate fields, not a list, so a seventeenth tag needs a new field here;
    /// without one the serializer drops it.
    /// </summary>
    [XmlElement("tut1")]
    public string tut1;
    [XmlElement("tut2")]
    public string tut2;
    [XmlElement("tut3")]
    public string tut3;
    [XmlElement("tut4")]
    public string tut4;
    [XmlElement("tut5")]
    public string tut5;
    [XmlElement("tut6")]
    public string tut6;
    [XmlElement("tut7")]
    public string tut7;
    [XmlElement("tut8")]
    public string tut8;
    [XmlElement("tut9")]
    public string tut9;
    [XmlElement("tut10")]
    public string tut10;
    [XmlElement("tut11")]
    public string tut11;
    [XmlElement("tut12")]
    public string tut12;
    [XmlElement("tut13")]
    public string tut13;
    [XmlElement("tut14")]
    public string tut14;
    [XmlElement("tut15")]
    public string tut15;
    [XmlElement("tut16")]
    public string tut16;
    [XmlElement("understand")]
    public string understand;
    [XmlElement("ready")]
    public string ready;
    [XmlElement("skip")]
    public string skip;
    /// <summary>
    /// An empty element such as &lt;no/&gt; deserializes to an empty string, while a missing one
    /// leaves null, so callers can tell the two apart.
    /// </summary>
    [XmlElement("no")]
    public string no;
    [XmlElement("wait")]
    public string wait;
}
