/*
 * Holds a single static table of strings, each fetched from EncodedStringCache when the class is
 * first initialised.
 */
using Strings;
using System.Reflection;

/// <summary>
/// The class contains only static data, so it is read through the type itself and never needs an
/// instance.
/// </summary>
[Obfuscation(Exclude=true)]
public class ProtocolHandlerName
{
    /// <summary>
    /// The static initialiser fills all 266 entries, indexes 0 to 265, on first access to the type,
    /// so every cache call runs at that point and not on demand. Position is the only thing that
    /// tells entries apart here, so inserting or removing one shifts every later index. readonly
    /// fixes the array reference, but individual elements can still be reassigned. The @ before add
    /// only lets that name be written as an identifier; it still calls the member named add.
    /// </summary>
    public static readonly string[] ModuleName = new string[] { 
        EncodedStringCache.aBr(), EncodedStringCache.aBS(), EncodedStringCache.aBs(), EncodedStringCache.aBT(), EncodedStringCache.aBt(), EncodedStringCache.aBU(), EncodedStringCache.aBu(), EncodedStringCache.aBV(), EncodedStringCache.aBv(), EncodedStringCache.aBW(), 
        EncodedStringCache.aBw(), EncodedStringCache.aBX(), EncodedStringCache.aBx(), EncodedStringCache.aBY(), EncodedStringCache.aBy(), EncodedStringCache.aBZ(), EncodedStringCache.aBz(), EncodedStringCache.abA(), EncodedStringCache.aba(), EncodedStringCache.abB(), 
        EncodedStringCache.abb(), EncodedStringCache.abC(), EncodedStringCache.abc(), EncodedStringCache.abD(), EncodedStringCache.abd(), EncodedStringCache.abE(), EncodedStringCache.abe(), EncodedStringCache.abF(), EncodedStringCache.abf(), EncodedStringCache.abG(), 
        EncodedStringCache.abg(), EncodedStringCache.abH(), EncodedStringCache.abh(), EncodedStringCache.abI(), EncodedStringCache.abi(), EncodedStringCache.abJ(), EncodedStringCache.abj(), EncodedStringCache.abK(), EncodedStringCache.abk(), EncodedStringCache.abL(), 
        EncodedStringCache.abl(), EncodedStringCache.abM(), EncodedStringCache.abm(), EncodedStringCache.abN(), EncodedStringCache.abn(), EncodedStringCache.abO(), EncodedStringCache.abo(), EncodedStringCache.abP(), EncodedStringCache.abp(), EncodedStringCache.abQ(), 
        EncodedStringCache.abq(), EncodedStringCache.abR(), EncodedStringCache.abr(), EncodedStringCache.abS(), EncodedStringCache.abs(), EncodedStringCache.abT(), EncodedStringCache.abt(), EncodedStringCache.abU(), EncodedStringCache.abu(), EncodedStringCache.abV(), 
        EncodedStringCache.abv(), EncodedStringCache.abW(), EncodedStringCache.abw(), EncodedStringCache.abX(), EncodedStringCache.abx(), EncodedStringCache.abY(), EncodedStringCache.aby(), EncodedStringCache.abZ(), EncodedStringCache.abz(), EncodedStringCache.aCA(), 
        EncodedStringCache.aCa(), EncodedStringCache.aCB(), EncodedStringCache.aCb(), EncodedStringCache.aCC(), EncodedStringCache.aCc(), EncodedStringCache.aCD(), EncodedStringCache.aCd(), EncodedStringCache.aCE(), EncodedStringCache.aCe(), EncodedStringCache.aCF(), 
        EncodedStringCache.aCf(), EncodedStringCache.aCG(), EncodedStringCache.aCg(), EncodedStringCache.aCH(), EncodedStringCache.aCh(), EncodedStringCache.aCI(), EncodedStringCache.aCi(), EncodedStringCache.aCJ(), EncodedStringCache.aCj(), EncodedStringCache.aCK(), 
        EncodedStringCache.aCk(), EncodedStringCache.aCL(), EncodedStringCache.aCl(), EncodedStringCache.aCM(), EncodedStringCache.aCm(), EncodedStringCache.aCN(), EncodedStringCache.aCn(), EncodedStringCache.aCO(), EncodedStringCache.aCo(), EncodedStringCache.aCP(), 
        EncodedStringCache.aCp(), EncodedStringCache.aCQ(), EncodedStringCache.aCq(), EncodedStringCache.aCR(), EncodedStringCache.aCr(), EncodedStringCache.aCS(), EncodedStringCache.aCs(), EncodedStringCache.aCT(), EncodedStringCache.aCt(), EncodedStringCache.aCU(), 
        EncodedStringCache.aCu(), EncodedStringCache.aCV(), EncodedStringCache.aCv(), EncodedStringCache.aCW(), EncodedStringCache.aCw(), EncodedStringCache.aCX(), EncodedStringCache.aCx(), EncodedStringCache.aCY(), EncodedStringCache.aCy(), EncodedStringCache.aCZ(), 
        EncodedStringCache.aCz(), EncodedStringCache.acA(), EncodedStringCache.aca(), EncodedStringCache.acB(), EncodedStringCache.acb(), EncodedStringCache.acC(), EncodedStringCache.acc(), EncodedStringCache.acD(), EncodedStringCache.acd(), EncodedStringCache.acE(), 
        EncodedStringCache.ace(), EncodedStringCache.acF(), EncodedStringCache.acf(), EncodedStringCache.acG(), EncodedStringCache.acg(), EncodedStringCache.acH(), EncodedStringCache.ach(), EncodedStringCache.acI(), EncodedStringCache.aci(), EncodedStringCache.acJ(), 
        EncodedStringCache.acj(), EncodedStringCache.acK(), EncodedStringCache.ack(), EncodedStringCache.acL(), EncodedStringCache.acl(), EncodedStringCache.acM(), EncodedStringCache.acm(), EncodedStringCache.acN(), EncodedStringCache.acn(), EncodedStringCache.acO(), 
        EncodedStringCache.aco(), EncodedStringCache.acP(), EncodedStringCache.acp(), EncodedStringCache.acQ(), EncodedStringCache.acq(), EncodedStringCache.acR(), EncodedStringCache.acr(), EncodedStringCache.acS(), EncodedStringCache.acs(), EncodedStringCache.acT(), 
        EncodedStringCache.act(), EncodedStringCache.acU(), EncodedStringCache.acu(), EncodedStringCache.acV(), EncodedStringCache.acv(), EncodedStringCache.acW(), EncodedStringCache.acw(), EncodedStringCache.acX(), EncodedStringCache.acx(), EncodedStringCache.acY(), 
        EncodedStringCache.acy(), EncodedStringCache.acZ(), EncodedStringCache.acz(), EncodedStringCache.aDA(), EncodedStringCache.aDa(), EncodedStringCache.aDB(), EncodedStringCache.aDb(), EncodedStringCache.aDC(), EncodedStringCache.aDc(), EncodedStringCache.aDD(), 
        EncodedStringCache.aDd(), EncodedStringCache.aDE(), EncodedStringCache.aDe(), EncodedStringCache.aDF(), EncodedStringCache.aDf(), EncodedStringCache.aDG(), EncodedStringCache.aDg(), EncodedStringCache.aDH(), EncodedStringCache.aDh(), EncodedStringCache.aDI(), 
        EncodedStringCache.aDi(), EncodedStringCache.aDJ(), EncodedStringCache.aDj(), EncodedStringCache.aDK(), EncodedStringCache.aDk(), EncodedStringCache.aDL(), EncodedStringCache.aDl(), EncodedStringCache.aDM(), EncodedStringCache.aDm(), EncodedStringCache.aDN(), 
        EncodedStringCache.aDn(), EncodedStringCache.aDO(), EncodedStringCache.aDo(), EncodedStringCache.aDP(), EncodedStringCache.aDp(), EncodedStringCache.aDQ(), EncodedStringCache.aDq(), EncodedStringCache.aDR(), EncodedStringCache.aDr(), EncodedStringCache.aDS(), 
        EncodedStringCache.aDs(), EncodedStringCache.aDT(), EncodedStringCache.aDt(), EncodedStringCache.aDU(), EncodedStringCache.aDu(), EncodedStringCache.aDV(), EncodedStringCache.aDv(), EncodedStringCache.aDW(), EncodedStringCache.aDw(), EncodedStringCache.aDX(), 
        EncodedStringCache.aDx(), EncodedStringCache.aDY(), EncodedStringCache.aDy(), EncodedStringCache.aDZ(), EncodedStringCache.aDz(), EncodedStringCache.adA(), EncodedStringCache.ada(), EncodedStringCache.adB(), EncodedStringCache.adb(), EncodedStringCache.adC(), 
        EncodedStringCache.adc(), EncodedStringCache.adD(), EncodedStringCache.@add(), EncodedStringCache.adE(), EncodedStringCache.ade(), EncodedStringCache.adF(), EncodedStringCache.adf(), EncodedStringCache.adG(), EncodedStringCache.adg(), EncodedStringCache.adH(), 
        EncodedStringCache.adh(), EncodedStringCache.adI(), EncodedStringCache.adi(), EncodedStringCache.adJ(), EncodedStringCache.adj(), EncodedStringCache.adK(), EncodedStringCache.adk(), EncodedStringCache.adL(), EncodedStringCache.adl(), EncodedStringCache.adM(), 
        EncodedStringCache.adm(), EncodedStringCache.adN(), EncodedStringCache.adn(), EncodedStringCache.adO(), EncodedStringCache.ado(), EncodedStringCache.adP(), EncodedStringCache.adp(), EncodedStringCache.adQ(), EncodedStringCache.adq(), EncodedStringCache.adR(), 
        EncodedStringCache.adr(), EncodedStringCache.adS(), EncodedStringCache.ads(), EncodedStringCache.adT(), EncodedStringCache.adt(), EncodedStringCache.adU()
     };
}
