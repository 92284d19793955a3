function main()
    entered = true
    resNumber = DorvoVik.CodeVersion.RES_NUMBER
end
