namespace Park_charge.unit
{
    /// <summary>
    /// 输入密码：两套程序共用的 Park_manage.Form_Pwd（确定时以OK关闭，调用处读textBox1比对密码）
    /// </summary>
    public class Form_Pwd : Park_manage.Form_Pwd
    {
    }
}
