/*
 * Looks up assistant chat text in AssistantChatInfoData. One overload returns a localized line for
 * a scene and method; the other returns a scene's whole group, or null if no group matches.
 */
using System;
using System.Collections.Generic;

public class AssistantChatInfoModel
{
	#region Static method

	/// <summary>
	/// 根据稞友说信息的方法名
	/// </summary>
	/// <returns>稞友说的话</returns>
	/// <param name="scene">场景</param>
	/// <param name="method">方法</param>
	public static String GetChatInfo(String scene, String method)
	{
		for(int i=0; i < AssistantChatInfoData.datas.Length; i++)
		{
			AssistantChatInfo[] cis = AssistantChatInfoData.datas[i];
			// The group's scene is read from its first entry, so an empty group would throw here.
			if(cis[0].Scene.Equals(scene))
			{
				// For the random method, one entry with that method is picked uniformly; the
				// exclusive upper bound of Random.Range keeps the index below Count. Any other
				// method returns the first matching entry, and if none matches, the search
				// continues through later groups and finally returns an empty string.
				if(method.Equals(AssistantChatInfo.MethodEnum.random.ToString()))
				{
					List<AssistantChatInfo> cisRandom = new List<AssistantChatInfo>();
					foreach(AssistantChatInfo ci in cis)
					{
						if(ci.Method.Equals(method))
						{
							cisRandom.Add(ci);
						}
					}
					if(cisRandom.Count > 0)
					{
						return i18n.GetString(cisRandom[UnityEngine.Random.Range(0, cisRandom.Count)].ChatId);
					}
					return String.Empty;
				}
				else
				{
					foreach(AssistantChatInfo ci in cis)
					{
						if(ci.Method.Equals(method))
						{
							return i18n.GetString(ci.ChatId);
						}
					}
				}
			}
		}
		return String.Empty;
	}

	/// <summary>
	/// 按场景取稞友说信息
	/// </summary>
	/// <returns>稞友的信息</returns>
	/// <param name="scene">场景</param>
	public static AssistantChatInfo[] GetChatInfo(String scene)
	{
		for(int i=0; i < AssistantChatInfoData.datas.Length; i++)
		{
			AssistantChatInfo[] cis = AssistantChatInfoData.datas[i];
			if(cis[0].Scene.Equals(scene))
			{
				return cis;
			}
		}
		return null;
	}
	#endregion
}
