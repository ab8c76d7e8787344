/*
 * Holds the current selection passed to ylHstCOperate: lists of selected depths, section indices
 * and section names. The depth and index lists each have a single-value property that replaces the
 * list when set or reads its last entry when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static WelteRel.ylHstDs;

namespace WelteRel
{
public class ylHstCState
{
    private object _parent;

    private List<float> _SelectDepths = new List<float>();
    public List<float> m_SelectDepths
    {
        set { _SelectDepths = value; }
        get 
        {
            return _SelectDepths;
        }
    }
    /// <summary>
    /// The setter replaces the whole selection with one depth. The getter returns the last depth
    /// and throws if the list is empty.
    /// </summary>
    public float curSelectDepth
    {
        set
        {
            _SelectDepths.Clear();
            _SelectDepths.Add(value);
        }
        get
        {
            return _SelectDepths.Last();
        }
    }

    private List<int> _SelectSectIdxs = new List<int>();

    public List<int> m_SelectSectIdxs { set { _SelectSectIdxs = value; } get { return _SelectSectIdxs; } }
    /// <summary>
    /// Like curSelectDepth: setting keeps only the new index, and reading an empty list throws
    /// InvalidOperationException from Last.
    /// </summary>
    public int m_SelectSectIdx
    {
        set
        {
            _SelectSectIdxs.Clear();
            _SelectSectIdxs.Add(value);
        }
        get
        {
            return _SelectSectIdxs.Last();
        }
    }

    private List<String> _SelectSectNames = new List<String>();
    /// <summary>
    /// A read-only property; nothing in this class fills the list.
    /// </summary>
    public List<String> m_SelectSectNames
    {
        get
        {
            return _SelectSectNames;
        }
    }

    public ylHstCState(object parent)
    {
        _parent = parent;
    }
}
}
