/*
 * Holds one caption's settings as plain auto-properties with no logic, checks or change
 * notification. They cover text and font style, layout, the transform rectangle, edge, shadow,
 * emboss and blur effects, and caption type, video format and aspect ratio.
 */
using System;

namespace 我的记事本
{
    /// <summary>
    /// A new instance has every property at its default: null text and font, zero numbers and false
    /// flags.
    /// </summary>
    public class Class_字幕结构
    {
        public string 文本 { get; set; }
        public string 字体 { get; set; }
        public int 纵横 { get; set; }
        public int 字号 { get; set; }
        public Boolean 粗体 { get; set; }
        public Boolean 斜体 { get; set; }
        public Boolean 下划线 { get; set; }
        public int 排列 { get; set; }
        public int 字间距 { get; set; }
        public int 行间距 { get; set; }
        public Boolean 固定宽高比 { get; set; }
        public float 变换X { get; set; }
        public float 变换Y { get; set; }
        public float 变换宽度 { get; set; }
        public float 变换高度 { get; set; }
        public Boolean 边缘 { get; set; }
        public float 边缘实边宽度 { get; set; }
        public float 边缘柔边宽度 { get; set; }
        public Boolean 阴影 { get; set; }
        public float 阴影实边宽度 { get; set; }
        public float 阴影柔边宽度 { get; set; }
        public float 阴影方向 { get; set; }
        public int 阴影横向位移 { get; set; }
        public int 阴影纵向位移 { get; set; }
        public Boolean 浮雕 { get; set; }
        public int 浮雕内外部 { get; set; }
        public int 浮雕边缘高度 { get; set; }
        public int 浮雕角度 { get; set; }
        public int 浮雕照明X轴 { get; set; }
        public int 浮雕照明Y轴 { get; set; }
        public int 浮雕照明Z轴 { get; set; }
        public Boolean 模糊 { get; set; }
        public int 模糊文本 { get; set; }
        public int 模糊边缘 { get; set; }
        public int 模糊阴影 { get; set; }
        /// <summary>
        /// These three are plain ints with no range check, so any value is stored as given,
        /// including one outside a list offered elsewhere.
        /// </summary>
        public int 字幕类型 { get; set; }
        public int 视频格式 { get; set; }
        public int 宽高比 { get; set; }
    }
}
