/*
 * Enumerates fourteen character identifiers, implicitly numbered from DKCecil at zero through
 * Golbez at thirteen.
 */
namespace FFIV_The_Lunarian_Shuffle
{
    enum CharacterID
    {
        DKCecil,
        Kain,
        Rydia,
        Tellah,
        Edward,
        Rosa,
        Yang,
        Palom,
        Porom,
        PCecil,
        Cid,
        Edge,
        FuSoYa,
        Golbez
    }
}
