-- Electric: makes the scene from its prefab, fills Config from the data tables, builds the level
-- from the MIDI file, loads the music and its rhythm data (track1.rthm beside the game on the
-- server), then routes taps to the player. The first tap starts the run.
local E = BraveRix.Electric
local ET = HedgehogTeam.EasyTouch.EasyTouch
local log = UnityEngine.MonoBehaviour.print

Electric = { monitorData = {}, ends = {} }

function Electric:OnReset(isReset, index)
    log('[Electric] ready at action ' .. index .. ', tap to run')
end

function Electric:OnStartGame()
    log('[Electric] run')
end

function Electric:OnActionInTouch()
    local m = self.monitorData
    log(string.format('[Electric] tap %d/%d %s, score %d, stars %d', m.totalActions - m.remainingActions - 1, m.totalActions,
        m.isPerfect and 'perfect' or 'ok', m.currScore, m.starCount))
end

function Electric:OnEndGame(isCompleted)
    table.insert(self.ends, isCompleted)
    log(string.format('[Electric] %s at %d%%', isCompleted and 'completed' or 'died', math.floor(self.player.process)))
    self.retry:SetActive(not isCompleted)
end

function Electric:Start(a)
    local scene = UnityEngine.Object.Instantiate(a.scene)
    local json = UnityEngine.JsonUtility
    E.Config.gameConfig = json.FromJson(a.config.text, typeof('BraveRix.Electric.GameConfig'))
    E.Config.curTrack = json.FromJson(a.track.text, typeof(E.Track))
    E.Config.abTesting = 'A'
    local map = scene:GetComponentInChildren(typeof(E.MapRegenaration))
    local player = map.player
    self.player = player
    E.Helper.mapRegenaration = map
    player.speed = E.Config.curTrack.speed
    player:AttachLua(self)
    -- The retry button, shown after a death, respawns at the last star; the pause button pauses and resumes.
    local retry, pause = UnityEngine.GameObject.Find('BtnRetry'), UnityEngine.GameObject.Find('BtnPause'):GetComponent(typeof(tk2dUIItem))
    self.retry = retry
    retry:SetActive(false)
    local item = retry:GetComponent(typeof(tk2dUIItem))
    item.OnClick = item.OnClick + function()
        retry:SetActive(false)
        player:EnableTouch(false, true)
    end
    pause.OnClick = pause.OnClick + function()
        if player.isPause then
            player:Resume()
            log('[Electric] resumed')
        elseif player.isStart then
            player:Pause()
            log('[Electric] paused at ' .. math.floor(player.process) .. '%')
        end
    end
    map:Init(function()
        local notes = E.MidiUtils.MidiToNoteData(E.MidiCS.MidiFileReader.FromBytes(a.midi.bytes).Tracks[1], { 76 })
        map:StartCoroutine(map:Loading(notes, function(ok)
            if not ok then
                log('[Electric] no level from the notes')
                return
            end
            E.MusicController.LoadAudioClip(function(clip)
                E.MusicController.Init(function()
                    ET.On_TouchStart = ET.On_TouchStart + function(gesture) player:TouchHandle() end
                    log('[Electric] level of ' .. map:GetTotalActionCount() .. ' taps')
                    player:EnableTouch(true, false)
                end, clip, false)
            end, 'Audio', 'track1', 'track1.rthm')
        end))
    end)
end

function Main(gameID, gameName, resUpdateBytes)
    local H = LuaFramework.LuaHelper
    local rm = H.GetResourceManager(gameName)
    H.AddAudioManager(gameName)
    local assets, left = {}, 4
    local function load(bundle, name, key)
        rm:LoadAsset(bundle, name, false, function(obj)
            assets[key] = obj
            left = left - 1
            if left == 0 then Electric:Start(assets) end
        end)
    end
    load('Prefabs', 'Electric', 'scene')
    load('Data', 'GameConfig', 'config')
    load('Data', 'Track1', 'track')
    load('Midi', 'track1', 'midi')
end
