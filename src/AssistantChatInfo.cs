/*
 * Holds one assistant chat line: an id, a scene key, a method key and the localization id of its
 * text.
 */
using System;

public class AssistantChatInfo
{
    /// <summary>
    /// The ToString names of these enums serve as scene and method keys. Entries outside them use
    /// free strings instead.
    /// </summary>
    public enum SceneEnum
    {
        main,
        upgrade,
        coup
    }

    public enum MethodEnum
    {
        random,
        time,
        rank,
        impact,
        survivor,
        coin,
        drift,
        general
    }

    private int id;
    private String scene;
    private String method;
    private int chatId;

    public AssistantChatInfo(int id, String scene, String method, int chatId)
    {
        this.id = id;
        this.scene = scene;
        this.method = method;
        this.chatId = chatId;
    }

    /// <summary>
    /// Stores an integer scene as its decimal string, for example 3 becomes "3", so lookups still
    /// compare strings.
    /// </summary>
    public AssistantChatInfo(int id, int scene, String method, int chatId) : this(id, scene.ToString(), method, chatId) { }

    #region getter&setter

    public int Id
    {
        get{ return id; }
        set{ id = value; }
    }

    public String Scene
    {
        get{ return scene; }
        set{ scene = value; }
    }

    public String Method
    {
        get{ return method; }
        set{ method = value; }
    }

    public int ChatId
    {
        get{ return chatId; }
        set{ chatId = value; }
    }
    #endregion
}
