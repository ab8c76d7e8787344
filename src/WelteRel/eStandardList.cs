/*
 * Lists the supported standards; the last member holds their count.
 */
namespace WelteRel
{
    public enum eStandardList
    {
        eStandard_SL_264_2001 = 0,
        eStandardCnt = 1
    };
}
