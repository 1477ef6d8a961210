/*
 * Queue of pop-ups in arrival order. GetNextPopUp only peeks at the front, so the same entry keeps
 * coming back until RemovePopUp takes it out.
 */
using System.Collections.Generic;

public class PopUpQueueModel{

    private List<PopUpData> popUps = new List<PopUpData>();

    public PopUpData GetNextPopUp(){
        if(popUps.Count > 0){
            return popUps[0];
        }else{
            // An empty queue yields a fresh placeholder with no pop-up and no audio, rather than
            // null.
            PopUpData popUpData = new PopUpData();
            popUpData.popUp = null;
            popUpData.audioType = AudioType.None;
            return popUpData;
        }
    }

    public void AddPopUp(PopUpData popUpData){
        popUps.Add(popUpData);
        Messenger.Broadcast("POP_UP_ADDED_TO_QUEUE");
    }

    public void RemovePopUp(PopUpData data){
        popUps.Remove(data);
    }
}
