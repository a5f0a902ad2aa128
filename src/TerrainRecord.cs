/*
 * Holds one terrain row as data: an id, a name and four density values, passed into GameDataTable
 * as an EventHandlerBase.
 */
using UnityEngine;

public class TerrainRecord : EventHandlerBase
{
	public int TerrainId;

	public string TerrainName;

	public int NpcDensity;

	public int GoldDensity;

	public int RockDensity;

	public int LieDensity;

	/// <summary>
	/// Copies each argument into the matching field, in the column order OnInit reads.
	/// </summary>
	public TerrainRecord(int _terrainId, string _terrainName, int _npcDensity, int _goldDensity, int _rockDensity, int _lieDensity)
	{
		TerrainId = _terrainId;
		TerrainName = _terrainName;
		NpcDensity = _npcDensity;
		GoldDensity = _goldDensity;
		RockDensity = _rockDensity;
		LieDensity = _lieDensity;
	}
}
