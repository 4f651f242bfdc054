/*
 * Builds a shared store of sprite render data and animation frame tables from two binary
 * resources. Awake keeps the first instance and builds two quad index orders. It then loads
 * sprites, turning each texture and its stored size into a material plus front and back quad
 * meshes. Last it loads the animation records, indexed by animation, layer and frame. Other code
 * reaches both arrays through the static instance property.
 */
using UnityEngine;

using System.IO;


public class AssetsPipeline : MonoBehaviour
{
	public Shader mobileTransparentShader;
	public Texture2D[] assets;

	private static AssetsPipeline _instance;	
	
	public _Info[][][] animInfo;
	public VSTEXTURE2D[] sprites;
	private int[][] triangles;

	public static AssetsPipeline instance
	{
		get
		{
			return _instance;
		}
	} 

	void Awake()
	{
		
		// A later copy removes only this component and returns, so the first instance's loaded
		// data stays in place.
		if(_instance != null)
		{
			Destroy(this);
			return;
		}
		
		_instance = this;
		DontDestroyOnLoad(this);
		
		// Both lists hold the same two triangles of a quad in opposite winding, so the front and
		// back meshes face opposite sides.
		triangles = new int[2][];
		triangles[0] = new int[]{2, 1, 0, 3, 2, 0};
		triangles[1] = new int[]{0, 1, 2, 0, 2, 3};
		
		// This runs after triangles is built, since sprite loading indexes it.
		VSLoadSpritesInformationsFromFile("sprite");
		VSLoadAnimFromFile("anim.vsa");
		
	}
	
	
	public void VSLoadSpritesInformationsFromFile(string filename)
	{
		
		sprites = new VSTEXTURE2D[assets.Length];
		
		TextAsset reader = Resources.Load(filename) as TextAsset;	
		
		Stream s = new MemoryStream(reader.bytes);

		using (BinaryReader br = new BinaryReader(s))
		{
			
			// Two Int16 values are read per entry, in assets order, so the resource must list
			// sizes in the same order as the assets array.
			for(int i = 0; i < assets.Length; i++)
			{
				
				sprites[i] = new VSTEXTURE2D();
				sprites[i].name = assets[i].name;
				sprites[i].width = br.ReadInt16();
				sprites[i].height = br.ReadInt16(); 
				sprites[i].texture = assets[i];

				sprites[i].material = new Material(mobileTransparentShader);
				
				sprites[i].material.SetColor("_Color", Color.white);			
				sprites[i].material.mainTexture = sprites[i].texture;
				
				sprites[i].frontMesh = new Mesh();
				sprites[i].backMesh = new Mesh();

				Vector3[] vertices = new Vector3[4];
				Vector2[] uvs = new Vector2[4];

				// Example: a width of 64 and a height of 32 give a quad from (-32,-16) to (32,16),
				// one unit per pixel and centred on the origin.
				float halfWidth = sprites[i].width/2.0f;
				float halfHeight = sprites[i].height/2.0f;

				vertices[3] = new Vector3(-halfWidth,-halfHeight,0);
				vertices[2] = new Vector3(halfWidth,-halfHeight,0);
				vertices[1] = new Vector3(halfWidth,halfHeight,0);
				vertices[0] = new Vector3(-halfWidth,halfHeight,0);

				uvs[3] = new Vector2(0,0);
				uvs[2] = new Vector2(1,0);
				uvs[1] = new Vector2(1,1);
				uvs[0] = new Vector2(0,1);

				sprites[i].frontMesh.vertices = vertices;	
				sprites[i].frontMesh.uv = uvs;
				sprites[i].frontMesh.triangles = triangles[1];
				sprites[i].frontMesh.RecalculateNormals();

				sprites[i].backMesh.vertices = vertices;	
				sprites[i].backMesh.uv = uvs;
				sprites[i].backMesh.triangles = triangles[0];
				sprites[i].backMesh.RecalculateNormals();				
				
				sprites[i].pos = new Vector3(0,0,0);
				
			}
						
			br.Close();
			
		}
		

		
		// The resource is released only after all its bytes have been read.
		Resources.UnloadAsset(reader);
		
	}
	
	
	public void VSLoadAnimFromFile(string filename)
	{
		
		TextAsset reader = Resources.Load(filename) as TextAsset;	
		
		Stream s = new MemoryStream(reader.bytes);

		using (BinaryReader br = new BinaryReader(s))
		{
		
			// Counts are stored as last indices, so a value of 2 gives three animations; every
			// layer of one animation shares the same frame count.
			int lastAnim = br.ReadInt16();
			
			animInfo = new _Info[lastAnim+1][][];
			for(int i = 0; i <= lastAnim; i++)
			{
				short lastLayer = br.ReadInt16();
				short lastFrame = br.ReadInt16();
				
				animInfo[i] = new _Info[lastLayer+1][];
				for(int j = 0; j <= lastLayer; j++)
				{
					animInfo[i][j] = new _Info[lastFrame+1];
					for(int k = 0; k <= lastFrame; k++)
					{
						
						// Each record takes 34 little-endian bytes, read in exactly this field
						// order.
						animInfo[i][j][k] = new _Info();
						
						animInfo[i][j][k].OnOff = br.ReadInt16();
						animInfo[i][j][k].VRam = br.ReadInt16();
						animInfo[i][j][k].PosX = br.ReadInt16();
						animInfo[i][j][k].PosY = br.ReadInt16();
	
						animInfo[i][j][k].Transparence = br.ReadByte();
						animInfo[i][j][k].Locked = br.ReadByte();
						animInfo[i][j][k].FlipX = br.ReadByte();
						animInfo[i][j][k].FlipY = br.ReadByte();
						
						animInfo[i][j][k].ZoomX = br.ReadInt16();
						animInfo[i][j][k].ZoomY = br.ReadInt16();
						animInfo[i][j][k].Colorised = br.ReadInt16();
						animInfo[i][j][k].ActiveZoomX = br.ReadByte();
						animInfo[i][j][k].ActiveZoomY = br.ReadByte();
						animInfo[i][j][k].Rotation = br.ReadInt16();
						
						animInfo[i][j][k].DetectionX1 = br.ReadInt16();
						animInfo[i][j][k].DetectionY1 = br.ReadInt16();
						animInfo[i][j][k].DetectionX2 = br.ReadInt16();
						animInfo[i][j][k].DetectionY2 = br.ReadInt16();
						
						animInfo[i][j][k].DetectionType = br.ReadByte();
						animInfo[i][j][k].Son = br.ReadByte();
						animInfo[i][j][k].SonVolume = br.ReadByte();
						animInfo[i][j][k].SonBalance = br.ReadByte();
					}
				}
			}
				
			br.Close();
		}
		
		Resources.UnloadAsset(reader);		
			
	}
	
}
