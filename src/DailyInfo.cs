/*
 * Holds one reward entry as five values that the constructor sets together. Each property reads
 * and writes its field directly with no checks, so null strings, zero or negative counts and
 * duplicate ids are stored exactly as given.
 */
using UnityEngine;

public class DailyInfo
{
	private int id;
	
	private string awardType;
	
	private string awardImg;
	
	private int awardDescId;
	
	private int awardCount;
	
	public DailyInfo (int id, string awardType, string awardImg, int awardDescId, int awardCount)
	{
		this.id = id;
		this.awardType = awardType;
		this.awardImg = awardImg;
		this.awardDescId = awardDescId;
		this.awardCount = awardCount;
	}
	
	public int Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}

	public string AwardType {
		get {
			return awardType;
		}
		set {
			awardType = value;
		}
	}
	
	public string AwardImg {
		get {
			return awardImg;
		}
		set {
			awardImg = value;
		}
	}
	
	public int AwardDescId {
		get {
			return awardDescId;
		}
		set {
			awardDescId = value;
		}
	}
	
	public int AwardCount {
		get {
			return awardCount;
		}
		set {
			awardCount = value;
		}
	}
}
