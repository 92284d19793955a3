-- The entry module: PLua requires it from lanchcomres, then calls main.
function main()
    print("RES_NUMBER " .. DorvoVik.CodeVersion.RES_NUMBER .. ", StrPlat " .. DorvoVik.CodeVersion.StrPlat)
    DorvoVik.LoadFirstHelper.LoadFileManifest()
    local deps = DorvoVik.Loader.ManifestManager.GetDependencies("ui_main")
    print("ui_main loads " .. table.concat(deps, " "))
    -- A file in the res folder shows whether the cache was kept since the last run.
    local marker = DorvoVik.Utils.CUtils.PathCombine(DorvoVik.Utils.CUtils.GetResPath(), "marker")
    local f = io.open(marker, "r")
    print(f and "res cache kept" or "res cache new")
    if f then f:close() end
    f = io.open(marker, "w")
    f:write("1")
    f:close()
    DorvoVik.LoadFirstHelper.DisshowLogo()
    print("logo cleared")
end
