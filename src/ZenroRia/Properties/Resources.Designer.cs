namespace ZenroRia.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenroRia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap close3
        {
            get
            {
                object obj = ResourceManager.GetObject("close3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string soilgraph
        {
            get
            {
                return ResourceManager.GetString("soilgraph", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap splash
        {
            get
            {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon fenrozo
        {
            get
            {
                object obj = ResourceManager.GetObject("fenrozo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap 上一页
        {
            get
            {
                object obj = ResourceManager.GetObject("上一页", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 下一页
        {
            get
            {
                object obj = ResourceManager.GetObject("下一页", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中砂
        {
            get
            {
                object obj = ResourceManager.GetObject("中砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中粗砂
        {
            get
            {
                object obj = ResourceManager.GetObject("中粗砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中细砂
        {
            get
            {
                object obj = ResourceManager.GetObject("中细砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中风化
        {
            get
            {
                object obj = ResourceManager.GetObject("中风化", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 亚砂土
        {
            get
            {
                object obj = ResourceManager.GetObject("亚砂土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存判据文件
        {
            get
            {
                object obj = ResourceManager.GetObject("保存判据文件", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存结果文件
        {
            get
            {
                object obj = ResourceManager.GetObject("保存结果文件", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 关闭
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 冲填土
        {
            get
            {
                object obj = ResourceManager.GetObject("冲填土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 分析曲线布局
        {
            get
            {
                object obj = ResourceManager.GetObject("分析曲线布局", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 分析输出切换
        {
            get
            {
                object obj = ResourceManager.GetObject("分析输出切换", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 剖面切换
        {
            get
            {
                object obj = ResourceManager.GetObject("剖面切换", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 千枚岩
        {
            get
            {
                object obj = ResourceManager.GetObject("千枚岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 单页副本
        {
            get
            {
                object obj = ResourceManager.GetObject("单页副本", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 卵石
        {
            get
            {
                object obj = ResourceManager.GetObject("卵石", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 双面缩放
        {
            get
            {
                object obj = ResourceManager.GetObject("双面缩放", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 变粒岩
        {
            get
            {
                object obj = ResourceManager.GetObject("变粒岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 变质砂岩
        {
            get
            {
                object obj = ResourceManager.GetObject("变质砂岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 圆砾
        {
            get
            {
                object obj = ResourceManager.GetObject("圆砾", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 块石
        {
            get
            {
                object obj = ResourceManager.GetObject("块石", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 声时修正
        {
            get
            {
                object obj = ResourceManager.GetObject("声时修正", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 大理岩
        {
            get
            {
                object obj = ResourceManager.GetObject("大理岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 安山岩
        {
            get
            {
                object obj = ResourceManager.GetObject("安山岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导出BMP
        {
            get
            {
                object obj = ResourceManager.GetObject("导出BMP", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导出EXCEL
        {
            get
            {
                object obj = ResourceManager.GetObject("导出EXCEL", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导出WORD
        {
            get
            {
                object obj = ResourceManager.GetObject("导出WORD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 幅值增大
        {
            get
            {
                object obj = ResourceManager.GetObject("幅值增大", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 幅值缩小
        {
            get
            {
                object obj = ResourceManager.GetObject("幅值缩小", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 强风化
        {
            get
            {
                object obj = ResourceManager.GetObject("强风化", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 微风化
        {
            get
            {
                object obj = ResourceManager.GetObject("微风化", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 恢复
        {
            get
            {
                object obj = ResourceManager.GetObject("恢复", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 打印
        {
            get
            {
                object obj = ResourceManager.GetObject("打印", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 打印图标
        {
            get
            {
                object obj = ResourceManager.GetObject("打印图标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 打印所有
        {
            get
            {
                object obj = ResourceManager.GetObject("打印所有", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 打开
        {
            get
            {
                object obj = ResourceManager.GetObject("打开", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 撤销
        {
            get
            {
                object obj = ResourceManager.GetObject("撤销", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 断层泥
        {
            get
            {
                object obj = ResourceManager.GetObject("断层泥", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 断层角砾岩
        {
            get
            {
                object obj = ResourceManager.GetObject("断层角砾岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 显示参数设置
        {
            get
            {
                object obj = ResourceManager.GetObject("显示参数设置", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 显示曲线波列
        {
            get
            {
                object obj = ResourceManager.GetObject("显示曲线波列", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 显示灰度波列
        {
            get
            {
                object obj = ResourceManager.GetObject("显示灰度波列", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 曲线波形
        {
            get
            {
                object obj = ResourceManager.GetObject("曲线波形", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 杂填土
        {
            get
            {
                object obj = ResourceManager.GetObject("杂填土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 板岩
        {
            get
            {
                object obj = ResourceManager.GetObject("板岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 橄榄岩
        {
            get
            {
                object obj = ResourceManager.GetObject("橄榄岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 正长岩
        {
            get
            {
                object obj = ResourceManager.GetObject("正长岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 波列数据表切换
        {
            get
            {
                object obj = ResourceManager.GetObject("波列数据表切换", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 波列间距拉大
        {
            get
            {
                object obj = ResourceManager.GetObject("波列间距拉大", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 波列间距缩小
        {
            get
            {
                object obj = ResourceManager.GetObject("波列间距缩小", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 泥岩
        {
            get
            {
                object obj = ResourceManager.GetObject("泥岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 泥灰岩
        {
            get
            {
                object obj = ResourceManager.GetObject("泥灰岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 泥炭
        {
            get
            {
                object obj = ResourceManager.GetObject("泥炭", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 泥质灰岩
        {
            get
            {
                object obj = ResourceManager.GetObject("泥质灰岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 泥质砂岩
        {
            get
            {
                object obj = ResourceManager.GetObject("泥质砂岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 流纹岩
        {
            get
            {
                object obj = ResourceManager.GetObject("流纹岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 淤泥
        {
            get
            {
                object obj = ResourceManager.GetObject("淤泥", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 淤泥质亚粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("淤泥质亚粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 淤泥质粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("淤泥质粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 漂石
        {
            get
            {
                object obj = ResourceManager.GetObject("漂石", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 煤
        {
            get
            {
                object obj = ResourceManager.GetObject("煤", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 片岩
        {
            get
            {
                object obj = ResourceManager.GetObject("片岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 片麻岩
        {
            get
            {
                object obj = ResourceManager.GetObject("片麻岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 玄武岩
        {
            get
            {
                object obj = ResourceManager.GetObject("玄武岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 白云岩
        {
            get
            {
                object obj = ResourceManager.GetObject("白云岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 白云质大理岩
        {
            get
            {
                object obj = ResourceManager.GetObject("白云质大理岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 白云质灰岩
        {
            get
            {
                object obj = ResourceManager.GetObject("白云质灰岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 盐岩
        {
            get
            {
                object obj = ResourceManager.GetObject("盐岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 石灰岩
        {
            get
            {
                object obj = ResourceManager.GetObject("石灰岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 石膏
        {
            get
            {
                object obj = ResourceManager.GetObject("石膏", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 石英岩
        {
            get
            {
                object obj = ResourceManager.GetObject("石英岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 石英片岩
        {
            get
            {
                object obj = ResourceManager.GetObject("石英片岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 砂岩
        {
            get
            {
                object obj = ResourceManager.GetObject("砂岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 砂砾岩
        {
            get
            {
                object obj = ResourceManager.GetObject("砂砾岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 砂质粉土
        {
            get
            {
                object obj = ResourceManager.GetObject("砂质粉土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 砂质页岩
        {
            get
            {
                object obj = ResourceManager.GetObject("砂质页岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 砾岩
        {
            get
            {
                object obj = ResourceManager.GetObject("砾岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 砾砂
        {
            get
            {
                object obj = ResourceManager.GetObject("砾砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 砾粗砂
        {
            get
            {
                object obj = ResourceManager.GetObject("砾粗砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 硅质岩
        {
            get
            {
                object obj = ResourceManager.GetObject("硅质岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 碎石
        {
            get
            {
                object obj = ResourceManager.GetObject("碎石", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粉土
        {
            get
            {
                object obj = ResourceManager.GetObject("粉土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粉砂
        {
            get
            {
                object obj = ResourceManager.GetObject("粉砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粉砂岩
        {
            get
            {
                object obj = ResourceManager.GetObject("粉砂岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粉细砂
        {
            get
            {
                object obj = ResourceManager.GetObject("粉细砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粉质亚砂土
        {
            get
            {
                object obj = ResourceManager.GetObject("粉质亚砂土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粉质亚粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("粉质亚粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粉质粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("粉质粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粗砂
        {
            get
            {
                object obj = ResourceManager.GetObject("粗砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粘质粉土
        {
            get
            {
                object obj = ResourceManager.GetObject("粘质粉土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 素填土
        {
            get
            {
                object obj = ResourceManager.GetObject("素填土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 红粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("红粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 细砂
        {
            get
            {
                object obj = ResourceManager.GetObject("细砂", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 耕表土
        {
            get
            {
                object obj = ResourceManager.GetObject("耕表土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动判读
        {
            get
            {
                object obj = ResourceManager.GetObject("自动判读", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 花岗岩
        {
            get
            {
                object obj = ResourceManager.GetObject("花岗岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 角砾
        {
            get
            {
                object obj = ResourceManager.GetObject("角砾", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 角砾岩
        {
            get
            {
                object obj = ResourceManager.GetObject("角砾岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 角闪岩
        {
            get
            {
                object obj = ResourceManager.GetObject("角闪岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 软粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("软粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 辉岩
        {
            get
            {
                object obj = ResourceManager.GetObject("辉岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 辉长岩
        {
            get
            {
                object obj = ResourceManager.GetObject("辉长岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 钙质砂岩
        {
            get
            {
                object obj = ResourceManager.GetObject("钙质砂岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 钙质砾岩
        {
            get
            {
                object obj = ResourceManager.GetObject("钙质砾岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 钙质页岩
        {
            get
            {
                object obj = ResourceManager.GetObject("钙质页岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 闪岩
        {
            get
            {
                object obj = ResourceManager.GetObject("闪岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 闪长岩
        {
            get
            {
                object obj = ResourceManager.GetObject("闪长岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 页岩
        {
            get
            {
                object obj = ResourceManager.GetObject("页岩", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 页面缩放
        {
            get
            {
                object obj = ResourceManager.GetObject("页面缩放", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 频谱波形
        {
            get
            {
                object obj = ResourceManager.GetObject("频谱波形", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 频谱细化
        {
            get
            {
                object obj = ResourceManager.GetObject("频谱细化", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 黄土
        {
            get
            {
                object obj = ResourceManager.GetObject("黄土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 黄土状亚砂土
        {
            get
            {
                object obj = ResourceManager.GetObject("黄土状亚砂土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 黄土状亚粘土
        {
            get
            {
                object obj = ResourceManager.GetObject("黄土状亚粘土", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
