/*
 * Keys one display name by its eStandardList value, cast to int, in a Hashtable.
 */
using System.Collections;
using static WelteRel.ylHstDs;

namespace WelteRel
{
public class StandardNameList
{
    public Hashtable ht = new Hashtable();

    public StandardNameList()
    {
        ht.Add((int)eStandardList.eStandard_SL_264_2001, "水利 SL-264-2001 水利水电工程岩石试验规程 ");
    }

}
}
