/*
 * Turns a building into a clickable link to another scene. Each frame it casts a ray from the
 * mouse and tints the building's materials white while the pointer is over it, or restores their
 * saved colours when it is not. Pressing and then releasing the left button, both while over the
 * building, calls ChangeScene with sceneName. Start must run first, because Update reads the
 * renderer and default colours that Start caches.
 */
using UnityEngine;

public class BuildingProcesser : MonoBehaviour {
    public string sceneName;

    private Renderer mainRenderer;
    private Color[] defaultColors;
    /// <summary>
    /// Set by a left press over the building and cleared by any left release, so a press that
    /// starts elsewhere and is released over the building does not change the scene.
    /// </summary>
    private bool ishitBuildingDown;
    
    void Start () {
        ishitBuildingDown = false;
        mainRenderer = this.GetComponentInChildren<Renderer>();        

        // One slot for each material, indexed like mainRenderer.materials; slots for materials
        // without _Color are never read back, because the restore loop checks the same property.
        defaultColors = new Color[mainRenderer.materials.Length];

        for (int i = 0; i < mainRenderer.materials.Length; ++i)
        {
            Material tmat = mainRenderer.materials[i];

            if (tmat.HasProperty("_Color")) 
            {
                defaultColors[i] = tmat.color;
            }            
        }
    }
	
    void Update () {
        if (isRayColBuilding())
        {
            foreach (Material tmat in mainRenderer.materials)
            {
                if (tmat.HasProperty("_Color"))
                {
                    tmat.color = Color.white;
                }
            }

            if (Input.GetMouseButtonDown(0))
            {
                ishitBuildingDown = true;
            }

            if (ishitBuildingDown && Input.GetMouseButtonUp(0))
            {
                ishitBuildingDown = false;                
                ChangeScene(sceneName);
                return;
            }     
        }
        else 
        {
            for (int i = 0; i < mainRenderer.materials.Length; ++i)
            {
                Material tmat = mainRenderer.materials[i];
                
                if (tmat.HasProperty("_Color"))
                {
                    tmat.color = defaultColors[i];
                }
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            ishitBuildingDown = false;
        }
	}

    public bool isRayColBuilding()
    {        
        if (UIManager.instance.DidAnyPointerHitUI())
        {
            return false;
        }
     
        Ray screenRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        // RaycastAll with a 1000-unit range finds the building even when another collider lies in
        // front of it.
        RaycastHit[] hits = Physics.RaycastAll(screenRay, 1000);

        foreach (RaycastHit raycast in hits)
        {
            if (raycast.transform == this.gameObject.transform)
            {
                return true;
            }
        }

        return false;
    }

    private void ChangeScene(string name)
    {        
        // Matching is case-sensitive ("House" but "park"); any other name leaves the scene
        // unchanged.
        switch(name)
        {
            case "park":
                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEPARK);
                break;
            case "House":
                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
                break;
            case "discgame":
                break;
        }        
    }
}
