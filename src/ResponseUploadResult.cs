using System;

/// <summary>
/// The ranking server's answer to an upload: the rank before it (null on a first upload) and after.
/// </summary>
public class ResponseUploadResult
{
    public int? rankOld;
    public int rankNew;

    /// <summary>
    /// Reads the answer "rankOld=N&amp;rankNew=M", N empty when there was no rank before.
    /// </summary>
    public static ResponseUploadResult Parse(string text)
    {
        ResponseUploadResult response = new ResponseUploadResult();
        foreach (string pair in text.Trim().Split('&'))
        {
            string[] keyValue = pair.Split('=');
            if (keyValue[0].Equals("rankOld") && !String.IsNullOrEmpty(keyValue[1]))
            {
                response.rankOld = int.Parse(keyValue[1]);
            }
            else if (keyValue[0].Equals("rankNew"))
            {
                response.rankNew = int.Parse(keyValue[1]);
            }
        }
        return response;
    }
}
