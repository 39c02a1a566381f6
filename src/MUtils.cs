/*
 * Static helpers: parsing of nested-brace key/value text, a cache-busting URL suffix, a blocking
 * form POST, substring search, a per-thread Random and a screenshot wrapper run through
 * MCoroutineUtils.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

/// <summary>
/// SDK 通用工具
/// </summary>
public static class MUtils
{
	/// <summary>
	/// Each thread gets its own copy of this field, and it starts null on every thread, hence the
	/// lazy creation in GetThreadRandom.
	/// </summary>
	[ThreadStatic]
	private static Random _random;

	/// <summary>
	/// 配置文件解密. 产品的加密配置不在本源码中解码, 始终抛出 NotSupportedException
	/// </summary>
	public static string FileDecrypt(this string text)
	{
		throw new NotSupportedException("The encrypted configuration is not decoded in this source.");
	}

	/// <summary>
	/// 解析 "key={value};key={value}", value 中可以嵌套 {}
	/// </summary>
	public static Dictionary<string, string> StringToDictionary(this string text)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		int i = 0;
		int eq;
		while ((eq = text.IndexOf("={", i, StringComparison.Ordinal)) >= 0)
		{
			int depth = 1;
			int j = eq + 2;
			for (; j < text.Length && depth > 0; j++)
			{
				if (text[j] == '{') depth++;
				else if (text[j] == '}') depth--;
			}
			// Example: "a={1};b={x{y}z}" yields a=1 and b=x{y}z. The ';' in front of a key is
			// trimmed off, and a repeated key keeps its last value.
			dic[text.Substring(i, eq - i).Trim(';', ' ')] = text.Substring(eq + 2, j - eq - 3);
			i = j;
		}
		return dic;
	}

	/// <summary>
	/// 加时间戳防止读取缓存
	/// </summary>
	public static string URLAntiCacheRandomizer(string url)
	{
		return url + "?t=" + DateTime.Now.Ticks;
	}

	/// <summary>
	/// 同步提交表单并返回应答内容, 签名 key 作为 sign 字段一并提交
	/// </summary>
	public static string GetPostResult(string url, Dictionary<string, string> form, string signKey)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>(form);
		fields["sign"] = signKey;
		using (HttpClient client = new HttpClient())
		{
			// Both .Result calls block the calling thread until the request, and then the body,
			// complete.
			HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(fields)).Result;
			return response.Content.ReadAsStringAsync().Result;
		}
	}

	public static bool IsContains(string text, string find, bool ignoreCase)
	{
		return text.IndexOf(find, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) >= 0;
	}

	public static Random GetThreadRandom()
	{
		if (_random == null)
		{
			_random = new Random();
		}
		return _random;
	}

	/// <summary>
	/// 截屏保存到相册, 回调图片路径; 失败时为 null
	/// </summary>
	public static void CallScreenshot(Action<string> callback)
	{
		MCoroutineUtils.StartCoroutine(MCaptureHelper.GetScreenCapture((string name, string error) =>
		{
			// On success the path is PICTUREPATH followed by the captured file name.
			callback(error == null ? MCaptureHelper.PICTUREPATH + name : null);
		}));
	}
}
