namespace SmcTool
{
    /// <summary>
    /// 配置参数，保存在 Program.xml_path 指向的 XML 文件中
    /// </summary>
    public class Parameter
    {
        public static Parameter Instance { get; set; } = new Parameter();

        public string Ip { get; set; } = "127.0.0.1";

        public int Port { get; set; } = 5000;

        public int AxisCount { get; set; } = 4;

        /// <summary>
        /// 回零顺序：组之间用 ';' 分隔，组内轴号用 ',' 分隔，如 "2;0,1"
        /// </summary>
        public string HomeSequence { get; set; } = "";

        /// <summary>
        /// 回零后各轴运动到的位置
        /// </summary>
        public double[] AxisPos { get; set; } = new double[] { 0, 0, 0 };
    }
}
