using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using static WelteRel.ylHstDs;

namespace WelteRel
{
/// <summary>
/// The loaded test file: reads and writes the BinaryFormatter image of ylHstFileDataStructure and
/// maps depths to point indices on the depth grid of the sections.
/// </summary>
public class ylHstCData
{
    private ylHstFileDataStructure _hstData = new ylHstFileDataStructure();
    private bool _loadDataStatus = false;

    /// <summary>
    /// Undo and redo replace the whole structure, so callers must read it through here each time.
    /// </summary>
    public ylHstFileDataStructure m_hstData
    {
        set { _hstData = value; }
        get { return _hstData; }
    }
    public List<ylHstSectDataStructure> m_sectData { get { return _hstData.sectData; } }
    public ylHstCfgDataStructure m_DataConfig { get { return _hstData.config; } }
    public CPstJobParam m_JobSetting { get { return _hstData.config.jobSetting; } }
    public bool m_loadDataStatus { get { return _loadDataStatus; } }

    /// <summary>
    /// 读测试文件，失败时抛出异常，已读入的数据不变。
    /// </summary>
    public void openFile(string fileName)
    {
        using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
        {
            Stream stream = fileStream;
            if (PSTConstant.enbase64encoding)
            {
                stream = new MemoryStream(Convert.FromBase64String(new StreamReader(fileStream).ReadToEnd()));
            }
            ylHstFileDataStructure data = (ylHstFileDataStructure)new BinaryFormatter().Deserialize(stream);
            if (data.sectData.Count < PSTConstant.maxSectionCnt)
            {
                throw new InvalidDataException("文件中的剖面数不足");
            }
            _hstData = data;
            _loadDataStatus = true;
        }
    }

    /// <summary>
    /// 保存测试文件
    /// </summary>
    public void saveFile(string fileName)
    {
        MemoryStream stream = new MemoryStream();
        new BinaryFormatter().Serialize(stream, _hstData);
        byte[] bytes = stream.ToArray();
        if (PSTConstant.enbase64encoding)
        {
            bytes = System.Text.Encoding.ASCII.GetBytes(Convert.ToBase64String(bytes));
        }
        File.WriteAllBytes(fileName, bytes);
    }

    /// <summary>
    /// 深度步距（m）
    /// </summary>
    private float step { get { return _hstData.config.jobSetting.move / 1000f; } }

    /// <summary>
    /// The shallowest depth on the section's grid: the deepest point less whole steps, so the
    /// table, the list and the output start there. 5.9 m with 100 mm steps gives 0.
    /// </summary>
    public float getTheoreticTopDepth(int sect)
    {
        ylHstSectDataStructure s = _hstData.sectData[sect];
        float deepest = s.points.Count > 0 ? s.points[0].destDepth : s.destStartDepth;
        if (step <= 0) return deepest;
        int n = (int)Math.Floor(deepest / step + 1e-4);
        return (float)Math.Round(deepest - n * step, 5);
    }

    /// <summary>
    /// 将深度靠到剖面的步距网格上
    /// </summary>
    public float formatDepth(float depth, int sect)
    {
        if (step <= 0) return depth;
        float top = getTheoreticTopDepth(sect);
        return (float)Math.Round(top + Math.Round((depth - top) / step) * step, 5);
    }

    /// <summary>
    /// Index of the point of section 0 at this depth (within half a step), -1 if there is none.
    /// </summary>
    public int depthTransToIdx(float depth)
    {
        List<CPstPointData> points = _hstData.sectData.Count > 0 ? _hstData.sectData[0].points : new List<CPstPointData>();
        float tolerance = step > 0 ? step / 2 : 1e-5F;
        for (int i = 0; i < points.Count; i++)
        {
            if (Math.Abs(points[i].destDepth - depth) < tolerance)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Indices of the depths that have a point; depths without one are left out.
    /// </summary>
    public List<int> depthTransToIdx(List<float> depths)
    {
        List<int> result = new List<int>();
        foreach (float depth in depths)
        {
            int idx = depthTransToIdx(depth);
            if (idx >= 0)
            {
                result.Add(idx);
            }
        }
        return result;
    }
}
}
