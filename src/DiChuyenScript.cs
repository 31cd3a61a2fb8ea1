using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves the falling tiles of Play1 and Play3. It sits on the same object as Play1Script or
/// Play3Script and works through their public fields. The tiles are five rows of four buttons
/// (1-4, 5-8, 9-12, 13-16, 17-20), lanes 1 to 4 from left to right.
/// </summary>
public class DiChuyenScript : MonoBehaviour
{
	dynamic Play;// Play1Script hoac Play3Script
	Play3Script Play3;// chi Play3 co buoc nghi (BaiDuocChon rong)
	GameObject[] Nut = new GameObject[21];
	GameObject Nut100;// moc co dinh, thap hon hang duoi cung 1 hang

	void Start()
	{
		Play3 = GetComponent<Play3Script>();
		if (Play3 != null)
		{
			Play = Play3;
		}
		else
		{
			Play = GetComponent<Play1Script>();
		}
		for (int i = 1; i < 21; i++)
		{
			Nut[i] = GameObject.Find("Button" + i.ToString());
		}
		Nut100 = GameObject.Find("Button100");
	}

	void Update()
	{
		if (!Play.BatDau || Play.KetThuc || Play.KTChuyenNguoc)
		{
			return;
		}
		float buoc = Play.Speed * Time.deltaTime;
		for (int i = 1; i < 21; i++)
		{
			Vector3 vt = Nut[i].transform.position;
			vt.y -= buoc;
			Nut[i].transform.position = vt;
		}

		// A row that comes down to Button100's height ends the round if one of its tiles is still
		// black: the scene's Update lifts the board, brings this row back and blinks that tile.
		// Otherwise the row goes up above the top row for the next song step.
		for (int nhom = 1; nhom < 21; nhom += 4)
		{
			if (Nut[nhom].transform.position.y > Nut100.transform.position.y)
			{
				continue;
			}
			for (int i = nhom; i < nhom + 4; i++)
			{
				if (Nut[i].GetComponent<Image>().sprite == Play.BlackS)
				{
					Play.ButtonBiBlink = Nut[i].name;
					Play.MauBiBlink = Play.BlackS;
					Play.NhomBi = nhom;
					Play.KTChuyenNguoc = true;
					return;
				}
			}
			ChuyenLen(nhom);
		}
	}

	/// <summary>
	/// Moves the row up by kcc and lays it out for the next step: BienChayMau and PosRD advance and
	/// wrap as BienChay does; a chord in hard mode gets two black tiles, a pair Play2Script's
	/// ChuyenMau also uses, any other step one in lane RanDArray[PosRD]. A rest in Play3 gets none.
	/// </summary>
	void ChuyenLen(int nhom)
	{
		for (int i = nhom; i < nhom + 4; i++)
		{
			Vector3 vt = Nut[i].transform.position;
			vt.y += Play.kcc;
			Nut[i].transform.position = vt;
			Nut[i].GetComponent<Image>().sprite = Play.WhiteS;
		}
		Play.BienChayMau = Play.BienChayMau < Play.DoDaiBai - 1 ? Play.BienChayMau + 1 : 0;
		Play.PosRD = Play.PosRD < 100 ? Play.PosRD + 1 : 0;

		if (Play3 != null && Play3.BaiDuocChon[Play3.BienChayMau] == "")
		{
			return;
		}
		if (Play.MotHai[Play.BienChayMau] == 2)
		{
			// kieu 0: lan 1 va 3, kieu 1: lan 1 va 4, kieu 2: lan 2 va 4
			int kieu = Random.Range(0, 3);
			ToDen(nhom, kieu == 2 ? 2 : 1);
			ToDen(nhom, kieu == 0 ? 3 : 4);
		}
		else
		{
			ToDen(nhom, Play.RanDArray[Play.PosRD]);
		}
	}

	void ToDen(int nhom, int lan)
	{
		Nut[nhom + lan - 1].GetComponent<Image>().sprite = Play.BlackS;
	}
}
