/*
 * Chart note kinds, numbered 1 through 8 in declared order.
 */
namespace Taiko
{
    enum NoteType
    {
        Don = 1,
        Kat,
        DonBig,
        KatBig,
        Roll,
        RollBig,
        Balloon,
        BalloonEnd
    }
}
