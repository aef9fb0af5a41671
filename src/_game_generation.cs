/*
 * Builds a campaign map at start. A random walk picks n spawn points, each 10 to 15 units from the
 * last. The points are then ranked by distance from the start point to set difficulty, and labels
 * mark a miniboss, random chests and the final boss. Chosen points are retagged so later searches
 * skip them, and leftover spawn points are hidden.
 */
using UnityEngine;

[System.Serializable]
public partial class _game_generation : MonoBehaviour {

    public Transform startPoint;

    public GameObject[] mapBlanks;

    public Transform mapPointHolder;

    public Transform mapPointGrey;

    public Transform line;

    /// <summary>
    /// Must hold at least n entries, since GenerateMap fills indices 0 to n-1.
    /// </summary>
    public Transform[] mapPoints;

    public float[] mapPointsDistance;

	public Transform[] mapPointsSorted;

    public int n;

    public Transform labelBoss;

    public Transform labelChest;
    public  _game_generation() {
        n = 17;
    }

    public virtual void Start() {
        GenerateMap();
    }

    public virtual void Update() {
    }

    public virtual void GenerateMap() {
        startPoint = GameObject.Find("StartPoint").transform;
        Transform label = null;
        GameObject[] spawnPointsTemp = GameObject.FindGameObjectsWithTag("labels");

        // Objects tagged labels from an earlier generation are removed before new labels are
        // placed.
        foreach (GameObject existing in spawnPointsTemp) {
            Destroy(existing);
        }

        Vector3 prevpos = startPoint.position;

        for (int npoint = 0; npoint < n; npoint++) {
            UnityScript.Lang.Array possiblepoint = new UnityScript.Lang.Array();
            // Re-queried each step because chosen points lose the spawnPoint tag below.
            spawnPointsTemp = GameObject.FindGameObjectsWithTag("spawnPoint");

            foreach (GameObject spawn in spawnPointsTemp) {
                float distanceFromPoint = Vector3.Distance(prevpos, spawn.transform.position);
				// Keeps points strictly between 10 and 15 units away, so a point at exactly 10 or
				// 15 is excluded.
				if (!(distanceFromPoint >= 15) && !(distanceFromPoint <= 10) ) {
                    possiblepoint.Add(spawn);
                }
            }

            GameObject newpoint = null;
            if (possiblepoint.length > 0) {
                int newpointindex = UnityEngine.Random.Range(0, possiblepoint.length);
                newpoint = (GameObject)possiblepoint[newpointindex];
            } else {
                // With nothing in range, any spawn point that still has its tag is taken.
                newpoint = spawnPointsTemp[UnityEngine.Random.Range(0, spawnPointsTemp.Length)];
            }

            mapPoints[npoint] = newpoint.transform;
            newpoint.tag = "Untagged";
            prevpos = newpoint.transform.position;
        }

        spawnPointsTemp = GameObject.FindGameObjectsWithTag("spawnPoint");

        foreach (GameObject spawn2 in spawnPointsTemp) {
            spawn2.SetActive(false);
        }

        float closestdistance = 0;
        int chests = 0;
        Transform closestpoint = null;
        map_point_controler mPC = null;
        for (int npoint = 0; npoint < n; npoint++) {
            // Each pass takes the nearest point strictly farther than the previous pass's pick.
            // Points therefore come out in rising distance from the start, and npoint becomes
            // their difficulty.
            float nearestdistance = 100000;
            for (int npoint2 = 0; npoint2 < n; npoint2++) {
                float distance = Vector3.Distance(startPoint.position, mapPoints[npoint2].position);
                if (!(distance <= closestdistance) && !(nearestdistance <= distance)) {
                    nearestdistance = distance;
                    closestpoint = mapPoints[npoint2];
                }
            }

            mPC = (map_point_controler)(closestpoint.GetComponent("map_point_controler"));
            mPC.difficultyLevel = npoint;
            closestdistance = nearestdistance;
            // n / 2 is integer division, so with n = 17 the miniboss goes on pass 8.
            if (npoint == Mathf.Ceil(n / 2)) {
                mPC.miniboss = true;
                label = (Transform)(Instantiate(labelBoss, closestpoint.position, Quaternion.identity));
                label.parent = this.transform;
            } else {
                // Range(0, 1000) > 500 holds for 499 of the 1000 values. Chests skip the final
                // pass and stop at 8.
                if ((UnityEngine.Random.Range(0, 1000) > 500) && (npoint < n - 1) && (chests < 8)) {
                    mPC.chest = true;
                    label = (Transform)(Instantiate(labelChest, closestpoint.position, Quaternion.identity));
                    label.parent = this.transform;
                    chests++;
                }
            }
        }

        // After the loop, mPC and closestpoint hold the farthest point, which becomes the boss.
        mPC.boss = true;
        label = (Transform)(Instantiate(labelBoss, closestpoint.position, Quaternion.identity));
        label.parent = this.transform;
    }
}
