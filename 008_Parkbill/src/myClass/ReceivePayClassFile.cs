using Microsoft.CSharp;
using Park_bill.entity;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;

namespace Park_bill.myClass
{
    public class ReceivePayClassFile
    {
        private const string namespaceName = "DynamicReflection.";

        public static ChargeResult PayBill(string fileName, DateTime beginTime, DateTime endTime)
        {
            // The result starts out as a failure with code 0, so every path that does not reach
            // the success branch returns a failure.
            ChargeResult result = new ChargeResult();
            result.code = 0;
            result.message = "计费失败";
            try
            {
                FileInfo info = new FileInfo(fileName);
                // Replace removes every ".cs" in the name, not only the extension. For example,
                // "Rate.cs" becomes the type name "DynamicReflection.Rate", which the script's
                // namespace and class must match exactly.
                string name = info.Name.Replace(".cs", "");
                name = "DynamicReflection." + name;
                CodeDomProvider provider = new CSharpCodeProvider();
                CompilerParameters parameters = new CompilerParameters();
                //将"System.dll"添加到引用程序集
                parameters.ReferencedAssemblies.Add("System.dll");
                parameters.GenerateExecutable = false;
                // No file is written, and each call loads a new assembly into the process.
                parameters.GenerateInMemory = true;
                //不将警告信息当做错误
                parameters.TreatWarningsAsErrors = false;
                //从 C# 源文件编译程序集
                CompilerResults results = provider.CompileAssemblyFromFile(parameters, new string[] { info.FullName });
                // The Errors collection also holds warnings; only real errors stop the script here.
                if (!results.Errors.HasErrors)
                {
                    //获取编译后的程序集
                    Assembly assembly = results.CompiledAssembly;
                    object[] args = new object[2];
                    // GetMoney receives both times as 24-hour "yyyy-MM-dd HH:mm:ss" strings, for
                    // example "...14:05:00" for five past two in the afternoon. The script must
                    // parse that form.
                    args[0] = beginTime.ToString("yyyy-MM-dd HH:mm:ss");
                    args[1] = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                    // If the script declares no matching type, GetType returns null. The next line
                    // then throws, and the outer catch turns that into a failure message.
                    Type type = assembly.GetType(name);
                    // The target is null, so GetMoney must be static. A return value that is not a
                    // string makes the cast throw, and that is also caught by the outer handler.
                    string money = (string)type.InvokeMember("GetMoney", BindingFlags.InvokeMethod, null, null, args);
                    if (string.IsNullOrEmpty(money))
                    {
                        result.message = "计费失败,请检查计费脚本";
                    }
                    else
                    {
                        try
                        {
                            // With "12.5,成功", arrs[1] is "成功", so receiveMoney becomes 12.5 and
                            // code becomes 1. With "0,xyz", the message becomes "xyz" and code
                            // stays 0. A reply with no comma throws on arrs[1], and the inner
                            // catch handles it.
                            string[] arrs = money.Split(',');
                            result.message = arrs[1];
                            if ("成功".Equals(result.message))
                            {
                                decimal d;
                                // decimal.TryParse uses the current culture, so the amount's
                                // decimal separator must match the culture of the machine running
                                // it.
                                if (decimal.TryParse(arrs[0], out d))
                                {
                                    result.receiveMoney = d;
                                    result.code = 1;
                                }
                                else
                                {
                                    result.message = "计费失败,请检查计费脚本";
                                }
                            }
                        }
                        catch (Exception)
                        {
                            result.message = "计费失败,请检查计费脚本";
                        }
                    }
                }
                else
                {
                    // errorMessage starts as null, and string concatenation treats null as empty.
                    // Because the Errors collection holds warnings as well, they are listed here
                    // too when at least one real error exists.
                    string errorMessage = null;
                    for (int i = 0; i < results.Errors.Count; i++)
                    {
                        CompilerError e = results.Errors[i];
                        errorMessage += "【错误" + (i + 1) + "】" + Environment.NewLine;
                        errorMessage += "[文件] " + e.FileName + Environment.NewLine;
                        errorMessage += "[位置] 行" + e.Line + ",列" + e.Column + Environment.NewLine;
                        errorMessage += "[信息] " + e.ErrorText + Environment.NewLine;
                        // Log.Debug runs inside the loop with the growing text, so each log entry
                        // repeats all earlier errors. The message is overwritten each pass and
                        // ends up holding the full list.
                        Park_common.logs.Log.Debug(errorMessage);
                        result.message = errorMessage;
                    }
                }
            }
            catch (Exception e)
            {
                // This catches failures to read or compile the file, lookup and cast failures, and
                // exceptions thrown inside GetMoney. The exception's own text is appended to the
                // generic message.
                result.message = "计费失败,请检查计费脚本 " + e.Message;
            }
            return result;
        }
    }
}
